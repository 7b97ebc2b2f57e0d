namespace QuateLor.Portable.Models.AccountManagement
{
    /// <summary>
    /// A line of the fee and tax tariff: the fee type, how it is paid and the fee itself, each in
    /// Vietnamese and English.
    /// </summary>
    public class FeeModel
    {
        public string FeeTypeVn { get; set; }
        public string FeeTypeEng { get; set; }
        public string PayTypeVn { get; set; }
        public string PayTypeEng { get; set; }
        public string FeeVn { get; set; }
        public string FeeEng { get; set; }
    }
}
