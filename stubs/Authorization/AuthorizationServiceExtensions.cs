// Galralin stand-in.
using Microsoft.AspNetCore.Authorization.Infrastructure;

namespace Ixtetor.Galralin.Authorization;

public static class AuthorizationServiceExtensions
{
    public static async Task<bool> IsGrantedAnyAsync(this IAuthorizationService authorizationService, params string[] policyNames)
    {
        var requirement = new ClaimsAuthorizationRequirement("Permission", policyNames);

        return policyNames.Length > 0
            && (await authorizationService.AuthorizeAsync(CurrentUser.Principal, null, [requirement]).ConfigureAwait(false)).Succeeded;
    }
}
