namespace QuateLor.Portable.Helpers
{
    /// <summary>
    /// Column captions of the financial results table, in the app's current language (read when
    /// the page is built).
    /// </summary>
    public static class MUI_Lang
    {
        private static bool IsVietnamese => LanguageHelper.CurrentCulture().TwoLetterISOLanguageName == "vi";

        public static string Caption_Quarterly_Result => IsVietnamese ? "Kết quả kinh doanh quý" : "Quarterly results";

        public static string Caption_Full_Year_Result => IsVietnamese ? "Cả năm" : "Full year";

        public static string Quarter4_2022 => IsVietnamese ? "Quý 4/2022" : "Q4/2022";

        public static string Quarter1_2023 => IsVietnamese ? "Quý 1/2023" : "Q1/2023";

        public static string Quarter2_2023 => IsVietnamese ? "Quý 2/2023" : "Q2/2023";

        public static string Quarter3_2023 => IsVietnamese ? "Quý 3/2023" : "Q3/2023";
    }
}
