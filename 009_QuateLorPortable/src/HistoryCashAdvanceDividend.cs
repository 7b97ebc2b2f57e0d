using QuateLor.Portable.Models.RightExerciseAdvance;

namespace QuateLor.Portable
{
    /// <summary>
    /// A row of the dividend-advance history grid that the user can select.
    /// </summary>
    public class HistoryCashAdvanceDividend : AdvanceDividendceHistory
    {
    }
}
