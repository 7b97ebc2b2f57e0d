// Stand-in for the broker's web sites the app opens in its web views: the accounts site (account info, change
// password, password options, RSA token, feedback), the advisory site (advisor check CheckDangKyCVTV, my advisor,
// rating the broker, investment reports) and the help site's user guide. Each page is plain HTML that echoes its
// path and the cookies it received, and names the client whose session the aspfpt_sessiontoken cookie belongs to.
// The change a client must make before anything else (changePasswordOption) is a form that posts to itself.
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Gateway
{
    public static class WebPageEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/mobile/api/apiregister/CheckDangKyCVTV", (HttpContext ctx) =>
                Reply.Ok(store.AdvisorOf(ctx.Request.Query["ACUSTACCOUNT"]) != null));
            Page(app, store, "/home", "Thông tin tài khoản", "Account information");
            Page(app, store, "/account/changePasswordOption", "Đổi mật khẩu lần đầu", "Change your password", ChangeForm);
            app.MapPost("/account/changePasswordOption", async (HttpContext ctx) =>
            {
                var form = await ctx.Request.ReadFormAsync();
                var session = store.FindSession(null, ctx.Request.Cookies["aspfpt_sessiontoken"]);
                var error = session == null ? Reply.SessionLostCode : store.ChangePasswordOnWeb(session.Client, form["OldPass"], form["NewPass"]);
                var text = "<p>" + Encode(error == 0 ? "Đổi mật khẩu thành công" : store.Message(error)) + "</p>" + (error == 0 ? "" : ChangeForm);
                return Results.Content(Html(store, ctx.Request, "Đổi mật khẩu lần đầu", "Change your password", text), "text/html; charset=utf-8");
            });
            Page(app, store, "/account/changePassword", "Đổi mật khẩu", "Change password");
            Page(app, store, "/OptionsPassword", "Tùy chọn mật khẩu", "Password options");
            Page(app, store, "/rsa", "Quản lý RSA token", "RSA token");
            Page(app, store, "/Account/Comment", "Góp ý", "Feedback");
            Page(app, store, "/myadvisorMobile", "Chuyên viên tư vấn của tôi", "My advisor");
            Page(app, store, "/ratingbroker/", "Đánh giá chuyên viên", "Rate your broker");
            Page(app, store, "/investmentadvisoryreport/", "Báo cáo đầu tư", "Investment report");
            Page(app, store, "/ho-tro-khach-hang/giao-dich-chung-khoan-co-so/huong-dan-su-dung-dich-vu/quatelor/", "Hướng dẫn sử dụng", "User guide");
        }

        private const string ChangeForm = "<form method=\"post\" action=\"/account/changePasswordOption\"><input type=\"password\" name=\"OldPass\">"
            + "<input type=\"password\" name=\"NewPass\"><button>Đổi mật khẩu</button></form>";

        private static void Page(WebApplication app, Store store, string path, string titleVi, string titleEn, string body = "")
        {
            app.MapGet(path, (HttpContext ctx) => Results.Content(Html(store, ctx.Request, titleVi, titleEn, body), "text/html; charset=utf-8"));
        }

        private static string Html(Store store, HttpRequest request, string titleVi, string titleEn, string body = "")
        {
            var english = request.Cookies["aspfpt_language"] == "EN";
            var session = store.FindSession(null, request.Cookies["aspfpt_sessiontoken"]);
            var advisor = session == null ? null : store.AdvisorOf(session.Client.ClientCode);
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>");
            html.Append(Encode(english ? titleEn : titleVi)).Append("</title></head><body><h1>").Append(Encode(english ? titleEn : titleVi)).Append("</h1>");
            html.Append("<p>path: ").Append(Encode(request.Path + request.QueryString.ToString())).Append("</p>");
            foreach (var cookie in request.Cookies.OrderBy(c => c.Key))
            {
                html.Append("<p>cookie ").Append(Encode(cookie.Key)).Append(": ").Append(Encode(cookie.Value)).Append("</p>");
            }
            html.Append("<p>session: ").Append(session == null ? "none" : Encode(session.Client.ClientCode + " " + session.Client.ClientName)).Append("</p>");
            if (advisor != null)
            {
                html.Append("<p>advisor: ").Append(Encode(advisor.AdvisorName)).Append("</p>");
            }
            return html.Append(body).Append("</body></html>").ToString();
        }

        private static string Encode(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
    }
}
