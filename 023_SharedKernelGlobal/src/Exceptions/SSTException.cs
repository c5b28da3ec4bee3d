/*
 * Turns an exception into an ObjectResult carrying problem details. The HTTP status is chosen by
 * matching the exception's full runtime type name. Server-error exceptions and unrecognised types
 * are also written to an ExceptionLog table before the result is built. Logging takes the host
 * name and the client address from the current request, then inserts one row and swallows any
 * failure.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using DALTATO.Dapper;

namespace SharedKernel.Global.Exceptions
{
    public static class SSTException
    {
        #region Methods

        /// <summary>
        /// Matching compares exact full type names, so a subclass of a listed exception does not
        /// match. It falls to the default arm, is logged and returned as 500.
        /// </summary>
        public static async Task<ObjectResult> GetException(Exception ex, string title = "")
        {
            ObjectResult result;
            try
            {
                ProblemDetails problemDetails;
                switch (ex.GetType().ToString())
                {
                    case "System.Data.Entity.Infrastructure.DbUpdateException":
                        problemDetails = FillProblemDetails(ex, HttpStatusCode.Conflict);
                        break;

                    case "Microsoft.EntityFrameworkCore.DbUpdateException":
                        problemDetails = FillProblemDetails(ex, HttpStatusCode.Conflict);
                        break;

                    case "DALTATO.Exceptions.ConflictException":
                        problemDetails = FillProblemDetails(ex, HttpStatusCode.Conflict);
                        break;

                    case "DALTATO.Exceptions.DependencyException":
                        problemDetails = FillProblemDetails(ex, HttpStatusCode.PreconditionFailed);
                        break;

                    case "DALTATO.Exceptions.ModelNotValidException":
                        problemDetails = FillProblemDetails(ex, HttpStatusCode.BadRequest);
                        break;

                    case "DALTATO.Exceptions.NotExistException":
                        problemDetails = FillProblemDetails(ex, HttpStatusCode.NotFound);
                        break;

                    case "DALTATO.Exceptions.NotModifiedException":
                        problemDetails = FillProblemDetails(ex, HttpStatusCode.Conflict);
                        break;

                    case "DALTATO.Exceptions.ServerErrorException":
                        LogException(ex, title);
                        // Logged before the result is built; LogException never throws, so a
                        // logging failure leaves the 417 response intact.
                        problemDetails = FillProblemDetails(ex, HttpStatusCode.ExpectationFailed);
                        break;

                    case "DALTATO.Exceptions.UnAuthorizedException":
                        problemDetails = FillProblemDetails(ex, HttpStatusCode.Unauthorized);
                        break;

                    case "DALTATO.Exceptions.CustomException":
                        problemDetails = FillProblemDetails(ex, HttpStatusCode.InternalServerError);
                        break;

                    default:
                        LogException(ex, title);
                        problemDetails = FillProblemDetails(ex, HttpStatusCode.InternalServerError);
                        break;
                }

                // The result's status is taken from problemDetails, so the HTTP status and the
                // body always agree; for example, NotExistException gives 404 in both.
                result = new ObjectResult(problemDetails)
                {
                    ContentTypes = { "application/problem+json" },
                    StatusCode = problemDetails.Status
                };

                return result;
            }
            catch (Exception rEx)
            {
                throw rEx;
            }
        }

        /// <summary>
        /// Only Status and Title are set, and Title carries the raw exception message.
        /// </summary>
        private static ProblemDetails FillProblemDetails(Exception ex, HttpStatusCode httpStatusCode)
        {
            return new ProblemDetails
            {
                Status = (int)httpStatusCode,
                Title = ex.Message,
            };
        }

        /// <summary>
        /// Writes one row to ExceptionLog. Every failure, including database errors, is swallowed,
        /// so logging never replaces the caller's original error.
        /// </summary>
        public static void LogException(Exception ex, string title = "")
        {
            try
            {
                // Fill error details
                string category = "Error";
                // An empty title becomes API_Error. A null title stays null and is inserted as an
                // empty quoted value, because string.Format prints null as empty.
                if (title == "") title = "API_Error";
                // Exception.ToString includes the type, message, stack trace and inner exceptions,
                // so the whole chain is stored.
                string message = ex.ToString();
                string localHostname = string.Empty;
                string clientIPAddress = string.Empty;

                IHttpContextAccessor httpContextAccessor = new HttpContextAccessor();
                HttpContext context = httpContextAccessor.HttpContext;// Http context.

                // Get machine name
                try
                {
                    // The host name is read first, so if GetClientIpAddress throws because no
                    // request context exists, the host name is kept and the address stays empty.
                    localHostname = System.Net.Dns.GetHostName();
                    clientIPAddress = GetClientIpAddress(context);
                }
                catch (Exception) { }

                // Example: host web1 with client address a gives "localMachine:web1_ IP:a".
                string machineName = "localMachine:" + localHostname + "_ IP:" + clientIPAddress;
                // Single quotes in text values are doubled so they stay inside SQL literals.
                // BranchId and ActionBy go in unquoted. The timestamp comes from the database
                // server's GetDate(), not from this machine's clock.
                DapperDataLayer.Execute(ConnectionStringData.ErpClientConnectionString,
                    @"INSERT INTO [ExceptionLog] "
                    + @"([BranchId] "
                    + @",[Category] "
                    + @",[Title] "
                    + @",[ErrorMessage]"
                    + @",[CreationDate]"
                    + @",[UserCode] "
                    + @",[MachineName])"
                    + string.Format(@" VALUES ({0}, '{1}', '{2}', '{3}',GetDate(),{4},'{5}')",
                     ConnectionStringData.BranchId, category, title?.Replace("'", "''"), message.Replace("'", "''")
                     , ConnectionStringData.ActionBy, machineName.Replace("'", "''")));
            }
            catch (Exception)
            {
                // Do nothing, just avoid the exception in code.
            }
        }

        /// <summary>
        /// Prefers the first X-Forwarded-For entry, then X-Real-IP, then the connection's remote
        /// address; for example, the header "a, b" yields "a". A null context throws here, and the
        /// caller catches it.
        /// </summary>
        private static string GetClientIpAddress(HttpContext context)
        {
            var forwardedHeader = context.Request.Headers["X-Forwarded-For"].FirstOrDefault();
            if (!string.IsNullOrEmpty(forwardedHeader))
            {
                return forwardedHeader.Split(',')[0].Trim();
            }

            var realIpHeader = context.Request.Headers["X-Real-IP"].FirstOrDefault();
            if (!string.IsNullOrEmpty(realIpHeader))
            {
                return realIpHeader;
            }

            // RemoteIpAddress can be null, which yields an empty string instead of an exception.
            return context.Connection.RemoteIpAddress?.ToString() ?? string.Empty;
        }

        #endregion Methods
    }
}
