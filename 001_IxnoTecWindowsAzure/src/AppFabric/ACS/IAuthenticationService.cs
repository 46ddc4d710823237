/*
 * Authenticates an incoming claims principal for a named resource, returning a principal.
 */
using Microsoft.IdentityModel.Claims;

namespace IxnoTec.WindowsAzure.AppFabric.ACS
{
    public interface IAuthenticationService
    {
        IClaimsPrincipal Authenticate(string resourceName, IClaimsPrincipal incomingPrincipal);
    }
}
