/*
 * Pins the library's binary contracts: the stored number of each OAuthFlow value, the declaration
 * order of IDocHostUIHandler's methods and two _DOCHOSTUIINFO field offsets. Interop types are
 * fetched by name from OAuthFlow's assembly, and GetType throws if a name is absent.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Caltetix.OneDriveAuthentication;
using Newtonsoft.Json;
using Xunit;

namespace Security.Tests
{
    public class SecurityTests
    {
        // The compiler hides [TypeIdentifier] types from other assemblies, so they are reached by reflection.
        private static readonly Assembly Library = typeof(OAuthFlow).Assembly;

        [Fact]
        public void OAuthFlowIsStoredAndReadAsItsFixedNumber()
        {
            // Json.NET writes enums as their underlying integer by default, so renumbering a
            // member would change stored values.
            Assert.Equal("1", JsonConvert.SerializeObject(OAuthFlow.AuthorizationCodeGrant));
            Assert.Equal(OAuthFlow.ImplicitGrant, JsonConvert.DeserializeObject<OAuthFlow>("0"));
        }

        [Fact]
        public void DocHostUIHandlerMethodsStandInVtableOrder()
        {
            // Metadata tokens follow declaration order, which for a COM interface must match
            // native vtable slots.
            var methods = Library.GetType("MsHtmHstInterop.IDocHostUIHandler", true).GetMethods()
                .OrderBy(method => method.MetadataToken).Select(method => method.Name);
            Assert.Equal(new[]
            {
                "ShowContextMenu", "GetHostInfo", "ShowUI", "HideUI", "UpdateUI", "EnableModeless",
                "OnDocWindowActivate", "OnFrameWindowActivate", "ResizeBorder", "TranslateAccelerator",
                "GetOptionKeyPath", "GetDropTarget", "GetExternal", "TranslateUrl", "FilterDataObject",
            }, methods);
        }

        [Fact]
        public void DocHostUIInfoKeepsTheNativeOffsets()
        {
            var info = Library.GetType("MsHtmHstInterop._DOCHOSTUIINFO", true);
            Assert.Equal(12, (int)Marshal.OffsetOf(info, "pchHostCss"));
            // pchHostNS lies one pointer past pchHostCss: 16 in 32-bit processes, 20 in 64-bit.
            Assert.Equal(12 + IntPtr.Size, (int)Marshal.OffsetOf(info, "pchHostNS"));
        }
    }
}
