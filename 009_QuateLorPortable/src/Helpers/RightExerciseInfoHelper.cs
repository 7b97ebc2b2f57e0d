/*
 * Looks up a stock's latest corporate-action right and describes it from a built-in table.
 * GetRightInfo reads the stock's exchange through IDatabaseService, loads that exchange's
 * per-stock right dictionary from RealmHelper once and caches it in a static field. It then takes
 * the last entry for the stock and matches its key and value against _rightExerciseInfo.
 * ClearDicRight empties the three caches so the next call reloads them. The result is a one-entry
 * dictionary keyed by stock code, or null when a step finds nothing or throws.
 */
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Helpers.Realms;
using QuateLor.Portable.Models;
using Prism.Ioc;
using Realms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    public class RightExerciseInfoHelper

    {
        /// <summary>
        /// The outer key matches a key in an exchange's per-stock dictionary, and each entry's Code
        /// is compared with that dictionary value. "BE" uses letter codes and "232" uses numeric
        /// codes 1–11 and 16, so a value such as "12" finds no match.
        /// </summary>
        private static Dictionary<string, RightExerciseInfoModel> _rightExerciseInfo =
            new Dictionary<string, RightExerciseInfoModel>
            {
                {
                    "BE", new RightExerciseInfoModel
                    {
                        RightVn = "Ngày giao dịch không hưởng quyền",
                        RightEn = "Ex-date",
                        Info = new List<RightInfo>
                        {
                            new RightInfo
                            {
                                Code = "A",
                                VnInfo = "Phát hành thêm & Cổ tức",
                                EnInfo = "Share issue & dividend"
                            },
                            new RightInfo
                            {
                                Code = "D",
                                VnInfo = "Chia cổ tức",
                                EnInfo = "Dividend"
                            },
                            new RightInfo
                            {
                                Code = "R",
                                VnInfo = "Thực hiện quyền",
                                EnInfo = "Corporate Actions"
                            }
                        }
                    }
                },
                {
                    "232", new RightExerciseInfoModel
                    {
                        RightVn = "Ngày giao dịch không hưởng quyền",
                        RightEn = "Ex-date",
                        Info = new List<RightInfo>
                        {
                            new RightInfo
                            {
                                // Numeric codes are not returned as they are: GetRightInfo
                                // replaces any code that parses as an int with "R".
                                Code = "1",
                                VnInfo = "Trả cổ tức bằng tiền",
                                EnInfo = "Dividend"
                            },
                            new RightInfo
                            {
                                Code = "2",
                                VnInfo = "Trả cổ tức bằng CP/CP thưởng",
                                EnInfo = "Stock split"
                            },
                            new RightInfo
                            {
                                Code = "3",
                                VnInfo = "Phát hành CP cho cổ đông hiện hữu",
                                EnInfo = "Share issue for current shareholders"
                            },
                            new RightInfo
                            {
                                Code = "4",
                                VnInfo = "Trả cổ tức bằng CP/CP thưởng, phát hành CP cho cổ đông hiện hữu",
                                EnInfo = "Stock split, Share issue to current shareholders"
                            },
                            new RightInfo
                            {
                                Code = "5",
                                VnInfo = "Trả cổ tức bằng tiền, bằng CP/CP thưởng, phát hành CP cho cổ đông hiện hữu",
                                EnInfo = "Dividend, Stock split, Share issue to current shareholders"
                            },
                            new RightInfo
                            {
                                Code = "6",
                                VnInfo = "Niêm yết bổ sung",
                                EnInfo = "Additional listing"
                            },
                            new RightInfo
                            {
                                Code = "7",
                                VnInfo = "Giảm vốn",
                                EnInfo = "Capital Reduction"
                            }, new RightInfo
                            {
                                Code = "8",
                                VnInfo = "Trả cổ tức bằng tiền, trả cổ tức bằng CP/CP thưởng",
                                EnInfo = "Dividend, Stock split"
                            }, new RightInfo
                            {
                                Code = "9",
                                VnInfo = "Trả cổ tức bằng tiền,phát hành CP cho cổ đông hiện hữu",
                                EnInfo = "Dividend, Share issue to current shareholders"
                            }, new RightInfo
                            {
                                Code = "10",
                                VnInfo = "Thay đổi tỷ lệ Free Float",
                                EnInfo = "Change of Free Float Ratio"
                            }, new RightInfo
                            {
                                Code = "11",
                                VnInfo = "Họp đại hội cổ đông",
                                EnInfo = "General Shareholders Meeting"
                            },
                            new RightInfo
                            {
                                Code = "16",
                                VnInfo = "chia cổ tức bang cổ phiếu quỹ",
                                EnInfo = "Bonus from treasury shares"
                            }
                        }
                    }
                }
            };

        /// <summary>
        /// Per-exchange caches for HOSE, HNX and UPCOM, filled on the first GetRightInfo call for
        /// that exchange. Being static, they are shared by all callers until ClearDicRight sets
        /// them back to null.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> _dicRightHsx;
        private static Dictionary<string, Dictionary<string, string>> _dicRightHnxIndex;
        private static Dictionary<string, Dictionary<string, string>> _dicRightHnxIndexUpcom;

        /// <summary>
        /// Returns an already completed task; afterwards each exchange is reloaded from RealmHelper
        /// on its next lookup.
        /// </summary>
        public static Task ClearDicRight()
        {
            _dicRightHsx = null;
            _dicRightHnxIndex = null;
            _dicRightHnxIndexUpcom = null;
            return Task.FromResult(1);
        }

        public static async Task<Dictionary<string, RightExerciseInfoModel>> GetRightInfo(string stockCode)
        {
            try
            {
                // An exchange outside the three cases keeps this empty dictionary, so the
                // ContainsKey check fails and null is returned.
                var dic = new Dictionary<string, Dictionary<string, string>>();
                // Outside a running App the cast gives null and .Container throws. Like every
                // failure in this method, the error is tracked and null is returned.
                var stockInfo = await (App.Current as App).Container.Resolve<Services.Database.IDatabaseService>().GetItemAsync(stockCode);
                if (stockInfo != null)
                {
                    var sang = stockInfo.Exchange;
                    // Exchange names are compared exactly, so aliases such as "HSX" or "hose"
                    // match no case.
                    switch (sang)
                    {
                        case "HOSE":
                            // Loaded lazily. If RealmHelper returns null, the field stays null,
                            // dic becomes null, and the next call tries again.
                            if (_dicRightHsx == null)
                                _dicRightHsx = await RealmHelper.Instance().GetRightHo();
                            dic = _dicRightHsx;
                            break;

                        case "HNX":
                            if (_dicRightHnxIndex == null)
                                _dicRightHnxIndex = await RealmHelper.Instance().GetRightHa();
                            dic = _dicRightHnxIndex;
                            break;

                        case "UPCOM":
                            if (_dicRightHnxIndexUpcom == null)
                                _dicRightHnxIndexUpcom = await RealmHelper.Instance().GetRightUp();
                            dic = _dicRightHnxIndexUpcom;
                            break;
                    }

                    if (dic != null && dic.Any() && dic.ContainsKey(stockCode))
                    {
                        var _newRight = new Dictionary<string, RightExerciseInfoModel>();
                        // Only the last entry of the stock's inner dictionary is used. Its Key
                        // picks a group in _rightExerciseInfo, and its Value is compared with each
                        // RightInfo.Code; for example, key "BE" with value "D" selects the
                        // Dividend entry. An empty inner dictionary makes Last() throw and ends in
                        // the catch.
                        var lastCurRight = dic[stockCode].Last();
                        if (_rightExerciseInfo.ContainsKey(lastCurRight.Key))
                        {
                            var curModel = _rightExerciseInfo[lastCurRight.Key];
                            foreach (var right in curModel.Info)
                            {
                                if (string.Equals(right.Code, lastCurRight.Value))
                                {
                                    //将code 值 改为 修改为 "R"
                                    var nameFuture = right.Code;

                                    // HNX stocks always get "R", as do numeric codes on any
                                    // exchange. A letter code on HOSE or UPCOM, such as "D", is
                                    // returned unchanged.
                                    if (sang.Equals("HNX") || int.TryParse(right.Code, out var rang))
                                        nameFuture = "R";

                                    // A fresh model holding only the matched RightInfo is
                                    // returned, so changes to the result do not reach the shared
                                    // static table.
                                    _newRight.Add(stockCode,
                                        new RightExerciseInfoModel
                                        {
                                            RightEn = curModel.RightEn,
                                            RightVn = curModel.RightVn,
                                            Info = new List<RightInfo>
                                            {
                                                new RightInfo
                                                {
                                                    Code = nameFuture,
                                                    VnInfo = right.VnInfo,
                                                    EnInfo = right.EnInfo
                                                }
                                            }
                                        });
                                    return _newRight;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }

            // Reached when the stock is unknown, its exchange has no data for it, no code matches,
            // or an exception was tracked.
            return null;
        }
    }
}
