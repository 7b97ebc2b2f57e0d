/*
 * Holds one contract row and derives its display state. IsExpire parses EndDate and compares it
 * with the device clock. BgStockView uses that result to pick a background colour from
 * AppConstants.StockStatus, after giving a "Process" status priority. The remaining getters format
 * the rate and the quantity as text.
 */
using System;
using System.Globalization;
using QuateLor.Portable.Configurations;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;

namespace QuateLor.Portable.Models.Dto
{
    public class StockBalanceModelDto
    {
        public string ClientCode { get; set; }

        public string ContractNo { get; set; }

        public string Scrip { get; set; }

        public string ContractDate { get; set; }

        public string EndDate { get; set; }

        public long CurrentQuantity { get; set; }

        /// <summary>
        /// Số tiền còn nợ
        /// </summary>
        public double PayPending { get; set; }

        /// <summary>
        /// Lãi suất
        /// </summary>
        public double HTVRate { get; set; }

        /// <summary>
        /// Loại ký quỹ
        /// </summary>
        public string ContractType { get; set; }

        public string Exchange { get; set; }

        public string MarNum { get; set; }

        /// <summary>
        /// Trạng thái tiếng việt
        /// </summary>
        public string LevelTextVN { get; set; }

        /// <summary>
        /// Trạng thái tiếng anh
        /// </summary>
        public string LevelTextEN { get; set; }

        public bool IsExpire
        {
            get
            {
                try
                {
                    // A missing or blank end date counts as not expired.
                    if (string.IsNullOrWhiteSpace(EndDate)) return false;

                    IFormatProvider dateFormatProvider = new CultureInfo("en-US", true);

                    // This requires a two-digit day and month and a four-digit year, separated by
                    // "/". Any other shape throws and lands in the catch.
                    var dateAcquired = DateTime.ParseExact(EndDate, "dd/MM/yyyy", dateFormatProvider);

                    // The parsed date is midnight, so a contract whose end date is today counts as
                    // expired for that whole day.
                    if (DateTime.Compare(DateTime.Now, dateAcquired) >= 0) return true;
                }

                catch (Exception ex)
                {
                    // Parse failures are reported to App Center and then treated as not expired.
                    Crashes.TrackError(ex);
                }

                return false;
            }
        }

        public Color BgStockView
        {
            get
            {
                // This is checked first, so a "Process" row keeps its colour even when it has
                // expired.
                if (!string.IsNullOrEmpty(LevelTextEN) && LevelTextEN == "Process")
                {
                    return Color.FromHex(AppConstants.StockStatus.ColorProcess);
                }

                if (IsExpire == true)
                {
                    return Color.FromHex(AppConstants.StockStatus.ColorOverDate);
                }
                else
                {
                    return Color.FromHex(AppConstants.StockStatus.ColorBackgroud);
                }
            }
        }

        /// <summary>
        /// Kiểu hiển thị lãi suất
        /// </summary>
        public string HTVRateExtend
        {
            get
            {
                if (!string.IsNullOrEmpty(HTVRate.ToString()) && HTVRate != 0)
                {
                    // With two culture decimals, a rate of 8 prints "8%" and 7.5 prints "7.50%". A
                    // zero rate returns a single space instead.
                    return $"{HTVRate.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "")}{"%"}";
                }
                else
                {
                    return $"{" "}";
                }
            }
        }

        /// <summary>
        /// The "N" pattern adds ".00" even to a long, and the replace removes it, so 1500 becomes
        /// "1,500.00" and then "1,500".
        /// </summary>
        public string CurrentQuantityExtend => CurrentQuantity.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
    }
}
