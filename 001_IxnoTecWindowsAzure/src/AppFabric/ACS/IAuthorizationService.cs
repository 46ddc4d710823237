/*
 * Decides whether access is allowed for a given claims authorization context.
 */
using Microsoft.IdentityModel.Claims;

namespace IxnoTec.WindowsAzure.AppFabric.ACS
{
    public interface IAuthorizationService
    {
        bool CheckAccess(AuthorizationContext context);
    }
}
