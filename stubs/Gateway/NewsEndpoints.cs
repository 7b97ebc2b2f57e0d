// Stand-in for the news service (/api/gateway/v1/mobile/list, also under /news/), its document downloads
// (/news/files/<name>, small PDFs made on the fly) and its article pages (/news/articles/<id>).
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Gateway
{
    public static class NewsEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/gateway/v1/mobile/list", (HttpContext ctx) => List(store, ctx.Request));
            app.MapGet("/news/api/gateway/v1/mobile/list", (HttpContext ctx) => List(store, ctx.Request));
            app.MapGet("/news/files/{name}", (string name) =>
            {
                var item = store.News.FirstOrDefault(n => n.File == name);
                return item == null ? Results.NotFound() : Results.File(Pdf(item.File + " - news " + item.ID), "application/pdf", name);
            });
            app.MapGet("/news/articles/{id}", (long id) =>
            {
                var item = store.News.FirstOrDefault(n => n.ID == id);
                return item == null
                    ? Results.NotFound()
                    : Results.Content("<html><body><h1>" + WebUtility.HtmlEncode(item.Title) + "</h1><p>" + WebUtility.HtmlEncode(item.Summary) + "</p></body></html>", "text/html; charset=utf-8");
            });
        }

        /// <summary>folder (one or several, comma-separated), code ("--" for all), pageSize, selectedPage (from 1); newest first.</summary>
        private static IResult List(Store store, HttpRequest request)
        {
            var query = request.Query;
            var folders = query["folder"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            var code = query["code"].ToString();
            var size = int.TryParse(query["pageSize"], out var s) && s > 0 ? s : 20;
            var page = int.TryParse(query["selectedPage"], out var p) && p > 0 ? p : 1;
            var now = DateTime.Now;
            var host = request.Scheme + "://" + request.Host;
            var table = store.News
                .Where(n => folders.Contains(n.MFolder) && (string.IsNullOrEmpty(code) || code == "--" || string.Equals(n.StockCode, code, StringComparison.OrdinalIgnoreCase)))
                .OrderBy(n => n.HoursAgo).ThenByDescending(n => n.ID)
                .Skip((page - 1) * size).Take(size)
                .Select(n => new
                {
                    n.ID,
                    n.Title,
                    n.Summary,
                    PostDate = now.AddHours(-n.HoursAgo).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                    Column1 = now.AddHours(-n.HoursAgo).ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture),
                    DatePub = now.AddHours(-n.HoursAgo).ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture),
                    Source = "FENNEVO",
                    n.StockCode,
                    n.MFolder,
                    URL = n.File == null ? host + "/news/articles/" + n.ID : host + "/news/files/" + n.File,
                    n.ClickDownload,
                    PicURL = ""
                }).ToList();
            return Reply.Ok(new { Table1 = table });
        }

        /// <summary>A one-page PDF showing one line of ASCII text.</summary>
        private static byte[] Pdf(string text)
        {
            var safe = new string(text.Where(c => c >= 32 && c < 127 && c != '(' && c != ')' && c != '\\').ToArray());
            var content = "BT /F1 14 Tf 72 720 Td (" + safe + ") Tj ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new int[objects.Length];
            for (var i = 0; i < objects.Length; i++)
            {
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets)
            {
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
