/*
 * Enumerates two OAuth grant kinds: implicit as zero, authorization code as one.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace Caltetix.OneDriveAuthentication
{
    public enum OAuthFlow
    {
        ImplicitGrant = 0,
        AuthorizationCodeGrant = 1,
    }
}
