using QuateLor.Portable.Models.QuademexGateway;

namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// A financial-ratio line shown in a grid grouped by its heading; TitleParent is that
    /// heading's name.
    /// </summary>
    public class FinancialBalanceTable1Dto : FinancialBalanceTable1
    {
        public string TitleParent { get; set; }
    }
}
