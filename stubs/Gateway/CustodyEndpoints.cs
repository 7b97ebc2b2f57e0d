// Stand-in for the stock gateway's custody calls: the client's rights over a record-date range (report/right_exercise:
// Table dividends, Table1 rights issues, Table2 votes), a right's detail and its purchase history, registering to buy
// rights-issue shares (trade/right_order), and the advance controller: working hours, the cash dividends that can be
// advanced, advance orders, their history and cancelling. Dates are dd/MM/yyyy; amounts go as whole-number strings.
// Its own path /_admin/advance_hours?begin=HH:mm&end=HH:mm moves the advance window.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Gateway
{
    public static class CustodyEndpoints
    {
        private static readonly string[] DateFormats = { "dd/MM/yyyy", "d/M/yyyy", "yyyy-MM-dd", "dd-MM-yyyy" };

        public static void Map(WebApplication app, RouteGroupBuilder sg, Store store, Gate gate)
        {
            store.LoadCustody();

            sg.MapGet("report/right_exercise", gate.Signed((s, f) =>
            {
                var rights = store.Rights(s.Client, Day(f["from_date"]) ?? DateTime.Today.AddDays(-60), Day(f["to_date"]) ?? DateTime.Today);
                return Reply.Ok(new
                {
                    Table = rights.Where(r => r.Kind == Right.CashDividend || r.Kind == Right.StockDividend).Select(r => new
                    {
                        SecuritiesSymbol = r.StockCode,
                        CodeOfCorporateActions = r.Code,
                        RightType = r.Kind == Right.CashDividend ? "2" : "3",
                        RecordDate = Date(r.RecordDate),
                        RightsStatus = store.RightStatus(s.Client, r)
                    }),
                    Table1 = rights.Where(r => r.Kind == Right.RightsIssue).Select(r => new
                    {
                        r.StockCode,
                        MaQuyen = r.Code,
                        NgayHetHanNopTien = Date(r.PayDate),
                        TinhTrangQuyen = store.RightStatus(s.Client, r)
                    }),
                    Table2 = rights.Where(r => r.Kind == Right.Vote).Select(r => new
                    {
                        SecuritiesSymbol = r.StockCode,
                        RecordDate = Date(r.RecordDate),
                        CRStatusDetail = store.RightStatus(s.Client, r)
                    })
                });
            }));
            sg.MapGet("report/right_exercise_detail", gate.Signed((s, f) =>
            {
                var right = store.FindRight(s.Client, f["right_code"]);
                return Reply.Ok(new
                {
                    Table = right == null ? new object[0] : new[] { Detail(store, s.Client, right) },
                    Table1 = new[] { Cash(store, s.Client) }
                });
            }));
            sg.MapGet("report/right_exercise_history", gate.Signed((s, f) =>
            {
                var right = store.FindRight(s.Client, f["right_code"]);
                var registrations = right == null ? new List<RightRegistration>() : store.Registrations(s.Client, right.Code);
                return Reply.Ok(new
                {
                    Table = registrations.Select(r => new
                    {
                        TRANDATE = r.Time.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                        TRANTYPE = "1",
                        SUBTYPE = "1",
                        TRANTYPETEXT = "Đăng ký mua",
                        RIGHTAMOUNT = right.Held,
                        MONEYAMOUNT = (long)r.Money,
                        PAYMONEYAMOUNT = (long)r.Money,
                        PAYRIGHTAMOUNT = r.Quantity,
                        TRANSSTATUSDETAIL = "Đã duyệt",
                        TRANSFERRIGHTAMOUNT = "0",
                        RIGHTAMOUNTAFTERTRANSFER = right.Held
                    })
                });
            }));
            sg.MapPost("trade/right_order", gate.Signed((s, f) =>
            {
                long.TryParse(Whole(f["RightAmount"]), NumberStyles.Integer, CultureInfo.InvariantCulture, out var quantity);
                decimal.TryParse(Whole(f["MoneyAmount"]), NumberStyles.Number, CultureInfo.InvariantCulture, out var money);
                var error = store.RegisterRight(s.Client, f["PurchaseRightCode"], quantity, money, f["Description"], out _);
                var message = error == 0 ? "Đăng ký mua thành công" : store.Message(error);
                var data = new
                {
                    s.Client.ClientCode,
                    Account = s.Client.ClientCode,
                    SessionNo = "",
                    PurchaseRightCode = f["PurchaseRightCode"],
                    RegType = f["RegType"],
                    RightAmount = f["RightAmount"],
                    MoneyAmount = f["MoneyAmount"],
                    Description = f["Description"],
                    TranQtyReg = f["TranQtyReg"],
                    TranAmtReg = f["TranAmtReg"],
                    ErrorCode = error,
                    ErrorMessage = message
                };
                return error == 0 ? Reply.Ok(data, message) : Reply.Error(error, message, data);
            }));

            sg.MapGet("advance/CheckWorkingTime", gate.Signed((s, f) =>
            {
                var (begin, end) = store.AdvanceWindow();
                return Reply.Ok(new { BeginTime = begin, EndTime = end });
            }));
            sg.MapGet("advance/List", gate.Signed((s, f) =>
            {
                var dividends = store.AdvanceableDividends(s.Client);
                var rule = store.AdvanceRule;
                return Reply.Ok(new
                {
                    Table = new[]
                    {
                        new
                        {
                            ANAME = s.Client.ClientName,
                            AID = "",
                            APLACEISSUE = "",
                            ADATEISSUE = "",
                            PNAME = "",
                            PID = "",
                            PPLACEISSUE = "",
                            PDATEISSUE = "",
                            FEE_PERCENT = rule.DailyRate.ToString(CultureInfo.InvariantCulture),
                            FEE_MIN = Amount(rule.FeeMin)
                        }
                    },
                    Table1 = dividends.Select(r =>
                    {
                        var max = store.MaxAdvance(s.Client, r);
                        var days = Store.DaysToPay(r);
                        return new
                        {
                            PURCHASERIGHTID = r.Id.ToString(CultureInfo.InvariantCulture),
                            PURCHASERIGHTCODE = r.Code,
                            PHANBODATE = Date(r.PayDate),
                            PURCHASEAMT = Amount(r.Gross),
                            PURCHASEAMTAFTERTAX = Amount(store.AfterTax(r)),
                            SOTIENDAUT = Amount(store.Advanced(s.Client, r, DividendAdvance.Approved)),
                            SOTIENCHOXL = Amount(store.Advanced(s.Client, r, DividendAdvance.Pending)),
                            SOTIENCOTHEUT = Amount(max),
                            SOTIENCOTHENHANTRUOC = Amount(max - store.AdvanceFee(max, days)),
                            CHECKMONEY = max > 0 ? "1" : "0",
                            CONST = days.ToString(CultureInfo.InvariantCulture)
                        };
                    }),
                    CUSTACCOUNT = s.Client.ClientCode,
                    RIGHTCODE = string.Join(",", dividends.Select(r => r.Code)),
                    MessageChecktime = store.AdvanceOpen() ? "" : store.Message(-4011)
                });
            }));
            sg.MapPost("advance/Order", gate.Signed((s, f) =>
            {
                long.TryParse(f["lsPurchaseRightID"], NumberStyles.Integer, CultureInfo.InvariantCulture, out var rightId);
                decimal.TryParse(f["lsValueSTXUTVPUT"], NumberStyles.Number, CultureInfo.InvariantCulture, out var requested);
                decimal.TryParse(f["lsValueSTXUT"], NumberStyles.Number, CultureInfo.InvariantCulture, out var credited);
                var error = store.PlaceAdvance(s.Client, rightId, requested, credited, out var advance);
                var message = error == 0 ? "Đặt lệnh ứng trước thành công" : store.Message(error);
                var data = new
                {
                    s.Client.ClientCode,
                    SignType = 1,
                    lsPurchaseRightID = rightId,
                    lsValueSTXUTVPUT = (long)requested,
                    lsValueSTXUT = (long)credited,
                    lsCons = (long)(advance?.Days ?? 0),
                    advType = 0L,
                    AdUser = f["AdUser"] ?? "",
                    TradeType = 1L,
                    AdvStatus = (long)(advance?.Status ?? 0),
                    ReMessage = message,
                    ReState = (long)error,
                    ReAdvID = advance?.AdvId.ToString(CultureInfo.InvariantCulture) ?? "",
                    MessageChecktime = error == -4011 ? message : ""
                };
                return error == 0 ? Reply.Ok(data, message) : Reply.Error(error, message, data);
            }));
            sg.MapGet("advance/History", gate.Signed((s, f) =>
            {
                var from = Day(f["from_date"]) ?? DateTime.Today;
                var to = Day(f["to_date"]) ?? DateTime.Today;
                int.TryParse(f["status"], out var status);
                var purpose = store.AdvanceRule.Purpose;
                var advances = store.Advances(s.Client, from, to).Where(a => status <= 0 || a.Status == status).ToList();
                return Reply.Ok(new
                {
                    Table = advances.Select((a, i) => new
                    {
                        ADVID = a.AdvId.ToString(CultureInfo.InvariantCulture),
                        CONTRACTDATE = Date(a.Time),
                        CONTRACTNUMBER = "UT" + a.AdvId.ToString(CultureInfo.InvariantCulture),
                        STXINUNGTRUOC = Amount(a.Requested),
                        ADVFEE = Amount(a.Fee),
                        ADVAMOUNT = Amount(a.Credited),
                        PURCHASERIGHTCODE = a.RightCode,
                        UTACTIVEDATEVN = a.Time.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                        IADVSTATUS = a.Status.ToString(CultureInfo.InvariantCulture),
                        ADVSTATUS2 = StatusText(a.Status),
                        GDTYPE = purpose,
                        STUT2 = Amount(a.Requested),
                        PUT2 = Amount(a.Fee),
                        STNT2 = Amount(a.Credited),
                        ORDERBY = (i + 1).ToString(CultureInfo.InvariantCulture)
                    })
                });
            }));
            sg.MapDelete("advance/Cancel", gate.Signed((s, f) =>
            {
                // The ids come as one string, several separated by commas.
                var ids = (f["LsAdvID"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                var error = ids.Length == 0 ? -4015 : 0;
                foreach (var id in ids)
                {
                    error = long.TryParse(id, out var advId) ? store.CancelAdvance(s.Client, advId, Uri.UnescapeDataString(f["LsComment"] ?? "")) : -4015;
                    if (error != 0)
                    {
                        break;
                    }
                }
                var message = error == 0 ? "Hủy ứng trước thành công" : store.Message(error);
                var data = new
                {
                    LsAdvID = f["LsAdvID"],
                    AdUser = "",
                    AdvStatus = f["AdvStatus"],
                    ReMessage = message,
                    ReState = error.ToString(CultureInfo.InvariantCulture),
                    LsComment = f["LsComment"]
                };
                return error == 0 ? Reply.Ok(data, message) : Reply.Error(error, message, data);
            }));

            app.MapPost("/_admin/advance_hours", (string begin, string end) =>
            {
                var (b, e) = store.SetAdvanceHours(begin, end);
                return Reply.Bare(new { Begin = b, End = e, Open = store.AdvanceOpen() });
            });
        }

        /// <summary>A right's detail as the back office lays it out (RightExerciseBuy in the app).</summary>
        private static Dictionary<string, string> Detail(Store store, Client client, Right right)
        {
            var stock = store.FindStock(right.StockCode);
            var registered = right.Kind == Right.RightsIssue ? store.Registered(client, right) : 0;
            var remaining = right.Buyable - registered;
            var (typeVi, typeEn, rateVi, rateEn) = right.Kind switch
            {
                Right.CashDividend => ("Cổ tức bằng tiền", "Cash dividend", "Tỷ lệ cổ tức trên mệnh giá", "Dividend rate on par value"),
                Right.StockDividend => ("Cổ tức bằng cổ phiếu", "Stock dividend", "Cổ phiếu sở hữu : cổ phiếu được nhận", "Shares held : shares received"),
                Right.RightsIssue => ("Cổ phiếu phổ thông", "Common shares", "Số quyền : cổ phiếu được mua", "Rights : shares to buy"),
                _ => ("Quyền biểu quyết", "Voting right", "", "")
            };
            var received = right.Kind == Right.StockDividend ? StockDividendShares(right) : 0;
            return new Dictionary<string, string>
            {
                ["CUSTD1"] = client.ClientCode,
                ["CUSTACCOUNT"] = client.ClientCode,
                ["IDENTIFYNUMBER"] = "",
                ["NAME"] = client.ClientName,
                ["STOCKCODE"] = right.StockCode,
                ["PURCHASERATE"] = right.Rate ?? "",
                ["MARKET"] = stock?.CenterNo ?? "",
                ["MARKETTEXT"] = stock?.Exchange ?? "",
                ["ISSUESTOCKTYPE"] = right.Kind,
                ["ISSUESTOCKTYPETEXT"] = typeVi,
                ["ISSUESTOCKTYPETEXTEN"] = typeEn,
                ["RECORDDATE"] = Date(right.RecordDate),
                ["PURCHASERATETYPE"] = right.Kind,
                ["PURCHASERATETYPETEXT"] = rateVi,
                ["PURCHASERATETYPETEXTEN"] = rateEn,
                ["OFFERPRICE"] = Amount(right.Kind == Right.CashDividend ? right.PerShare : right.OfferPrice),
                ["TRANSFERFROMDATE"] = right.Kind == Right.RightsIssue ? Date(right.RecordDate.AddDays(1)) : "",
                ["TRANSFERTODATE"] = right.Kind == Right.RightsIssue ? Date(right.PayDate.AddDays(-3)) : "",
                ["REGPAYFROMDATE"] = right.Kind == Right.RightsIssue ? Date(right.RecordDate.AddDays(1)) : "",
                ["REGPAYTODATE"] = right.Kind == Right.RightsIssue ? Date(right.PayDate) : "",
                ["EXERCISEDATE"] = Date(right.PayDate),
                ["URL"] = "",
                ["GIAPHATHANH"] = Amount(right.OfferPrice),
                ["SLQUYENSOHUUBANDAU"] = Amount(right.Held),
                ["SOTIENTUONGUNGSOQUYENSOHUU"] = Amount(right.Kind == Right.CashDividend ? right.Gross : right.Buyable * right.OfferPrice),
                ["TONGSOQUYENDACN"] = "0",
                ["TONGSOQUYENDANHANCN"] = "0",
                ["PURCHASEAMT"] = Amount(right.Kind == Right.StockDividend ? received : right.Buyable),
                ["PURCHASEMONEY"] = Amount(right.Buyable * right.OfferPrice),
                ["SOTIENDANOPMUA"] = Amount(registered * right.OfferPrice),
                ["SOTIENTHUA"] = "0",
                ["SOQUYENDANOPTIENMUA"] = Amount(registered),
                ["SOQUYENPENDING"] = "0",
                ["SOTIENPENDING"] = "0",
                ["SOQUYENCONPHAINOP"] = Amount(remaining),
                ["STCONPHAINOPUNGSQ"] = Amount(remaining * right.OfferPrice),
                ["STCONPHAINOPDATRUTHUA"] = Amount(remaining * right.OfferPrice),
                ["SOTIENCONPHAINOP"] = Amount(remaining * right.OfferPrice),
                ["MORTQTTY"] = "0",
                ["CRSID"] = right.Id.ToString(CultureInfo.InvariantCulture),
                ["TINHTRANGQUYEN"] = store.RightStatus(client, right),
                ["PURCHASERIGHTCODE"] = right.Code,
                ["TONGSOQUYEN"] = Amount(right.Held)
            };
        }

        /// <summary>The client's cash as the detail's second table gives it (RightExerciseOther in the app).</summary>
        private static Dictionary<string, string> Cash(Store store, Client client)
        {
            var cash = client.Cash ?? new CashBalance();
            var available = Amount(store.AvailableCash(client));
            return new Dictionary<string, string>
            {
                ["ACLIENTCODE"] = client.ClientCode,
                ["ACASHDEPOSITED"] = Amount(cash.Balance),
                ["ALEDGERBALANCE"] = Amount(cash.Balance),
                ["ACASHADVANCE"] = "0",
                ["AADHOCCASH"] = "0",
                ["AMARGINPRO"] = "0",
                ["ACASHTRADING"] = available,
                ["ACASHMARGIN"] = "0",
                ["ACASHUSED"] = "0",
                ["ACASHFEE"] = "0",
                ["ACASHTRANSFER"] = available,
                ["TIENMAT"] = available,
                ["AVAIL_TRADINGCASH"] = available,
                ["AVAIL_STOCKVAL"] = "0",
                ["AVAIL_TRANSFER"] = available,
                ["REMAININGQUOTA"] = "0",
                ["AVAIL_PLK"] = "0"
            };
        }

        /// <summary>"100:8" gives 8 new shares for each 100 held.</summary>
        private static long StockDividendShares(Right right)
        {
            var parts = (right.Rate ?? "").Split(':');
            return parts.Length == 2 && long.TryParse(parts[0], out var per) && long.TryParse(parts[1], out var get) && per > 0
                ? right.Held * get / per
                : 0;
        }

        private static string StatusText(int status)
        {
            return status == DividendAdvance.Pending ? "Chờ duyệt" : status == DividendAdvance.Approved ? "Đã duyệt" : "Đã hủy";
        }

        private static string Date(DateTime day)
        {
            return day.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        private static string Amount(decimal value)
        {
            return Math.Round(value, 0).ToString("0", CultureInfo.InvariantCulture);
        }

        /// <summary>An amount as the app may format it ("1,500" or "1500.0") reduced to its digits before the point.</summary>
        private static string Whole(string text)
        {
            var value = (text ?? "").Replace(",", "").Trim();
            var point = value.IndexOf('.');
            return point >= 0 ? value.Substring(0, point) : value;
        }

        private static DateTime? Day(string text)
        {
            return DateTime.TryParseExact((text ?? "").Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var day) ? day : (DateTime?)null;
        }
    }
}
