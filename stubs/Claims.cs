// Stand-in for the sign-in types of Microsoft.IdentityModel.Claims: the types only, for the
// signatures of the ACS service interfaces.
namespace Microsoft.IdentityModel.Claims
{
    public interface IClaimsPrincipal
    {
    }

    public class AuthorizationContext
    {
    }
}
