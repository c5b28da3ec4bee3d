/*
 * Wraps a typed payload with a success flag, message, string error map and HTTP status; nothing
 * here ties IsSucceded to StatusCode.
 */
using System.Collections.Generic;
using System.Net;

namespace SharedKernel.Global.Dto
{
    public class WebApiResponse<T>
    {
        public bool IsSucceded { get; set; }
        public string Message { get; set; }
        public Dictionary<string, string> ErrorData { get; set; }
        public T Response { get; set; }
        public HttpStatusCode StatusCode { get; set; }

        public WebApiResponse()
        {
        }
    }
}
