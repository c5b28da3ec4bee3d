// Stand-in for the maker's framework (DALTATO): the base of every API controller. The user is a plain stand-in for
// the sign-in service: SharedKernel.Global.Middleware.JWTMiddleware puts the caller's SecurityUser code in
// HttpContext.Items["UserCode"]; MenuCode, WinUserName, IsAuditingDataEnabled, IsSendMail, IsGeneralPassword and
// CountryCode come from the request headers of the same names.
using System.Net;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using DALTATO.Exceptions;
using DALTATO.Integration;

namespace DALTATO.ApiCoreBase
{
    [ApiController]
    [Route("api/[controller]")]
    public abstract class DALTATOControllerBaseController : ControllerBase
    {
        protected DALTATOControllerBaseController(IConfiguration configuration, IIntegrationManagerForCore integrationManager)
        {
        }

        protected int ActionBy => HttpContext.Items.TryGetValue("UserCode", out var userCode) && userCode is int code ? code : 0;

        protected DateTime ActionDate => GetClientDateTime(DateTime.UtcNow);

        protected string IPAddress
        {
            get
            {
                var forwarded = Request.Headers["X-Forwarded-For"].FirstOrDefault();
                if (!string.IsNullOrEmpty(forwarded))
                    return forwarded.Split(',')[0].Trim();
                return HttpContext.Connection.RemoteIpAddress?.ToString() ?? string.Empty;
            }
        }

        protected int MenuCode => int.TryParse(Request.Headers["MenuCode"].FirstOrDefault(), out var menuCode) ? menuCode : 0;

        protected string WinUserName => Request.Headers["WinUserName"].FirstOrDefault() ?? string.Empty;

        protected bool IsAuditingDataEnabled => bool.TryParse(Request.Headers["IsAuditingDataEnabled"].FirstOrDefault(), out var enabled) && enabled;

        protected bool IsSendMail => bool.TryParse(Request.Headers["IsSendMail"].FirstOrDefault(), out var send) && send;

        protected bool IsGeneralPassword => bool.TryParse(Request.Headers["IsGeneralPassword"].FirstOrDefault(), out var general) && general;

        protected string CountryCode => Request.Headers["CountryCode"].FirstOrDefault() ?? string.Empty;

        protected DateTime GetClientDateTime(DateTime utcDateTime) =>
            TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utcDateTime, DateTimeKind.Utc), TimeZoneInfo.Local);

        protected IActionResult GetOk(object value) => Ok(value);

        private static readonly Dictionary<Type, HttpStatusCode> ProblemStatusCodes = new()
        {
            [typeof(DbUpdateException)] = HttpStatusCode.Conflict,
            [typeof(ConflictException)] = HttpStatusCode.Conflict,
            [typeof(DependencyException)] = HttpStatusCode.PreconditionFailed,
            [typeof(ModelNotValidException)] = HttpStatusCode.BadRequest,
            [typeof(NotExistException)] = HttpStatusCode.NotFound,
            [typeof(NotModifiedException)] = HttpStatusCode.Conflict,
            [typeof(ServerErrorException)] = HttpStatusCode.ExpectationFailed,
            [typeof(UnAuthorizedException)] = HttpStatusCode.Unauthorized,
        };

        protected Task<ObjectResult> GetProblem(Exception exception)
        {
            var status = ProblemStatusCodes.GetValueOrDefault(exception.GetType(), HttpStatusCode.InternalServerError);
            var problem = new ProblemDetails { Status = (int)status, Title = exception.Message };
            return Task.FromResult(new ObjectResult(problem) { ContentTypes = { "application/problem+json" }, StatusCode = problem.Status });
        }
    }
}
