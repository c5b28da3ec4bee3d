// Plain stand-in for the sign-in side of the maker's framework: a request passes when JWTMiddleware
// found a user on it; the permission codes are kept but not checked against any sign-in service.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using SharedKernel.Global.Middleware;

namespace SharedKernel.Global.Filters
{
    public class DALTATOPermissionAction : ActionFilterAttribute
    {
        public DALTATOPermissionAction(params int[] codes)
        {
            Codes = codes;
        }

        public int[] Codes { get; }

        public int[] Permissions { get; set; }

        public override void OnActionExecuting(ActionExecutingContext context)
        {
            if (!context.HttpContext.Items.ContainsKey(JWTMiddleware.UserCodeKey))
                context.Result = new UnauthorizedResult();
        }
    }

    public class DALTATOAuthorizationAction : DALTATOPermissionAction
    {
    }
}
