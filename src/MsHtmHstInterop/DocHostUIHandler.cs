/*
 * Declares the managed view of the MSHTML host UI callback interface, so a class implementing
 * IDocHostUIHandler can be given to the browser engine and receive its calls about menus, host
 * options, accelerators, drag and drop and URLs. Its methods take the plain structs declared here
 * by reference and pass the empty OLE interfaces through. Each type carries TypeIdentifier, so it
 * is matched to other assemblies' copies by GUID and name rather than by its own assembly.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace MsHtmHstInterop
{
    /// <summary>
    /// Because the interface is IUnknown-based, its methods map to vtable slots in declaration
    /// order right after QueryInterface, AddRef and Release, so reordering, inserting or removing
    /// one shifts every later call to the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("BD3F23C0-D43E-11CF-893B-00AA00BDCE1A")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDocHostUIHandler
    {
        /// <summary>
        /// These void signatures keep the default HRESULT translation, so returning normally
        /// reports success and a thrown exception goes back to the caller as a failure HRESULT.
        /// </summary>
        void ShowContextMenu([In] uint dwID, [In] ref tagPOINT ppt, [In, MarshalAs(UnmanagedType.IUnknown)] object pcmdtReserved, [In, MarshalAs(UnmanagedType.IDispatch)] object pdispReserved);
        /// <summary>
        /// The struct is copied in and back out, so fields the implementation sets reach the
        /// caller.
        /// </summary>
        void GetHostInfo([In, Out] ref _DOCHOSTUIINFO pInfo);
        void ShowUI([In] uint dwID, [In, MarshalAs(UnmanagedType.Interface)] IOleInPlaceActiveObject pActiveObject, [In, MarshalAs(UnmanagedType.Interface)] IOleCommandTarget pCommandTarget, [In, MarshalAs(UnmanagedType.Interface)] IOleInPlaceFrame pFrame, [In, MarshalAs(UnmanagedType.Interface)] IOleInPlaceUIWindow pDoc);
        void HideUI();
        void UpdateUI();
        /// <summary>
        /// The int flags here and below are Win32 BOOLs: zero means false and any other value means
        /// true.
        /// </summary>
        void EnableModeless([In] int fEnable);
        void OnDocWindowActivate([In] int fActivate);
        void OnFrameWindowActivate([In] int fActivate);
        void ResizeBorder([In] ref tagRECT prcBorder, [In, MarshalAs(UnmanagedType.Interface)] IOleInPlaceUIWindow pUIWindow, [In] int fRameWindow);
        void TranslateAccelerator([In] ref tagMSG lpmsg, [In] ref Guid pguidCmdGroup, [In] uint nCmdID);
        /// <summary>
        /// The marshaler copies the returned managed string into memory from CoTaskMemAlloc, which
        /// the native caller then owns and frees.
        /// </summary>
        void GetOptionKeyPath([Out, MarshalAs(UnmanagedType.LPWStr)] out string pchKey, [In] uint dw);
        void GetDropTarget([In, MarshalAs(UnmanagedType.Interface)] IDropTarget pDropTarget, [MarshalAs(UnmanagedType.Interface)] out IDropTarget ppDropTarget);
        void GetExternal([MarshalAs(UnmanagedType.IDispatch)] out object ppDispatch);
        void TranslateUrl([In] uint dwTranslate, [MarshalAs(UnmanagedType.LPWStr), In] string pchURLIn, [MarshalAs(UnmanagedType.LPWStr), Out] out string ppchURLOut);
        void FilterDataObject([In, MarshalAs(UnmanagedType.Interface)] IDataObject pDO, [MarshalAs(UnmanagedType.Interface)] out IDataObject ppDORet);
    }

    /// <summary>
    /// Field order must stay as declared, since native code reads the struct by offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("47F05070-FD66-45CC-AD99-74260F94A16B", "MsHtmHstInterop._DOCHOSTUIINFO")]
    public struct _DOCHOSTUIINFO
    {
        public uint cbSize;
        public uint dwFlags;
        public uint dwDoubleClick;
        public IntPtr pchHostCss;
        public IntPtr pchHostNS;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("47F05070-FD66-45CC-AD99-74260F94A16B", "MsHtmHstInterop.tagRECT")]
    public struct tagRECT
    {
        /// <summary>
        /// Edges are coordinates, so width is right minus left: left 10 and right 110 give 100.
        /// </summary>
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("47F05070-FD66-45CC-AD99-74260F94A16B", "MsHtmHstInterop.tagMSG")]
    public struct tagMSG
    {
        public IntPtr hwnd;
        public uint message;
        public uint wParam;
        public int lParam;
        public uint time;
        /// <summary>
        /// The point is embedded inline rather than referenced, so its two ints sit at the end of
        /// the message.
        /// </summary>
        public tagPOINT pt;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("47F05070-FD66-45CC-AD99-74260F94A16B", "MsHtmHstInterop.tagPOINT")]
    public struct tagPOINT
    {
        public int x;
        public int y;
    }

    /// <summary>
    /// The interfaces below are only passed through the handler, so COM finds each by its IID and
    /// no member is declared.
    /// </summary>
    [ComImport]
    [Guid("00000117-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceActiveObject
    {
    }

    [ComImport]
    [Guid("00000115-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceUIWindow
    {
    }

    [ComImport]
    [Guid("00000116-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceFrame
    {
    }

    [ComImport]
    [Guid("B722BCCB-4E68-101B-A2BC-00AA00404770")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleCommandTarget
    {
    }

    [ComImport]
    [Guid("00000122-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDropTarget
    {
    }

    [ComImport]
    [Guid("0000010E-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDataObject
    {
    }
}
