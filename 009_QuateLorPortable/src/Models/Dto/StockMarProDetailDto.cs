/*
 * Formats the fields of a StockMarProDetail row as whole-number text for display. Each getter
 * converts its string with ConvertToDouble and applies "N0" under AppSettings.EnglishCultureInfo,
 * which groups thousands and rounds away every decimal. The two *Extend2 getters append "%" to an
 * already rounded value.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Models.Dto
{
    public class StockMarProDetailDto : StockMarProDetail
    {
        /// <summary>
        /// A converted value of 1234.6 shows as "1,235". Nothing is cached, so each read converts
        /// again.
        /// </summary>
        public string KhoiLuongExtend => KL.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);

        public string KLMuaChoVeExtend => KLMuaChoVe.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);

        public string QuyenChoVeExtend => QuyenChoVe.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);

        public string GiaTriTTExtend => GiaTriTT.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);

        public string GiaTriTSExtend => GiaTriTS.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);

        public string TLSMExtend => TLSM.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);

        /// <summary>
        /// Rounding happens first, so 12.7 shows "13%", not "12.7%".
        /// </summary>
        public string TLSMExtend2 => TLSMExtend + "%";

        public string TLSMQExtend => TLSMQ.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);

        public string TLSMQExtend2 => TLSMQExtend + "%";

        public string SMBTCKExtend => SMBTCK.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);

        /// <summary>
        /// Status is shown as a grouped number, the same as the amounts.
        /// </summary>
        public string StatusExtend => Status.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);

        public string CKGDExtend => CKGD.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);

        public string CKQuyenExtend => CKQuyen.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);

        public string CashForBuy_QLRRExtend
            => CashForBuy_QLRR.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);
    }
}
