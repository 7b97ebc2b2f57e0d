// Stand-in for the gateway's reply envelope {"Code", "Message", "Data"}: Code 0 is success; -123456 (session lost) and
// -1234567 (password change required) come with a non-2xx status, -888888 (maintenance) with 200.
using System.Text.Encodings.Web;
using System.Text.Json;
using Microsoft.AspNetCore.Http;

namespace Gateway
{
    public static class Reply
    {
        public const int SessionLostCode = -123456;
        public const int ChangePasswordCode = -1234567;
        public const int MaintenanceCode = -888888;

        /// <summary>PascalCase names as the app reads them; Vietnamese text left unescaped.</summary>
        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            PropertyNamingPolicy = null,
            PropertyNameCaseInsensitive = true,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        public static IResult Ok(object data, string message = "Success")
        {
            return Envelope(0, message, data, StatusCodes.Status200OK);
        }

        public static IResult Error(int code, string message, object data = null)
        {
            return Envelope(code, message, data, StatusCodes.Status200OK);
        }

        public static IResult Envelope(int code, string message, object data, int status)
        {
            return Results.Json(new { Code = code, Message = message, Data = data }, Json, statusCode: status);
        }

        /// <summary>A bare JSON body, as the feeds send (no envelope).</summary>
        public static IResult Bare(object data)
        {
            return Results.Json(data, Json);
        }
    }
}
