// Plain stand-in for the sign-in side of the maker's framework: no token is issued or verified here.
// The user comes from the "UserCode" header, or from the "UserCode" (else "sub") claim of a bearer
// token whose payload is read without a signature check, and is stored in HttpContext.Items["UserCode"].
// A request that carries no user passes through untouched; the permission attributes refuse it.
using Microsoft.AspNetCore.Http;
using System.Text;
using System.Text.Json;

namespace SharedKernel.Global.Middleware
{
    public class JWTMiddleware
    {
        public const string UserCodeKey = "UserCode";
        private readonly RequestDelegate _next;

        public JWTMiddleware(RequestDelegate next)
        {
            _next = next;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            var userCode = ReadUserCode(context.Request);
            if (userCode.HasValue)
                context.Items[UserCodeKey] = userCode.Value;
            await _next(context);
        }

        private static int? ReadUserCode(HttpRequest request)
        {
            if (int.TryParse(request.Headers[UserCodeKey].FirstOrDefault(), out var headerCode))
                return headerCode;

            var authorization = request.Headers.Authorization.FirstOrDefault();
            if (authorization == null || !authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                return null;
            var parts = authorization.Substring(7).Trim().Split('.');
            if (parts.Length < 2)
                return null;
            try
            {
                var payload = parts[1].Replace('-', '+').Replace('_', '/');
                payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
                using var json = JsonDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
                foreach (var name in new[] { UserCodeKey, "sub" })
                {
                    if (!json.RootElement.TryGetProperty(name, out var claim))
                        continue;
                    if (claim.ValueKind == JsonValueKind.Number && claim.TryGetInt32(out var number))
                        return number;
                    if (claim.ValueKind == JsonValueKind.String && int.TryParse(claim.GetString(), out number))
                        return number;
                }
            }
            catch (FormatException) { }
            catch (JsonException) { }
            return null;
        }
    }
}
