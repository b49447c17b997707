// Stand-in for sign-in, the permission store and the framework's permission checker: every request is
// granted the permissions that the GrantedPermissions setting lists.
using Microsoft.AspNetCore.Authorization.Infrastructure;
using Microsoft.Extensions.Configuration;
using System.Security.Claims;

namespace Microsoft.AspNetCore.Authorization;

public class GrantedPermissionsHandler(IConfiguration configuration) : AuthorizationHandler<OperationAuthorizationRequirement>
{
    protected override Task HandleRequirementAsync(AuthorizationHandlerContext context, OperationAuthorizationRequirement requirement)
    {
        if (configuration.GetSection("GrantedPermissions").Get<string[]>()!.Contains(requirement.Name)) context.Succeed(requirement);
        return Task.CompletedTask;
    }
}

public static class GalralinAuthorizationExtensions
{
    public static async Task<bool> IsGrantedAsync(this IAuthorizationService authorization, string name) =>
        (await authorization.AuthorizeAsync(new ClaimsPrincipal(), null, new OperationAuthorizationRequirement { Name = name })).Succeeded;
}
