/*
 * Groups three typed result sequences as public fields, named by position rather than content.
 */
using System.Collections.Generic;

namespace QuateLor.Portable.Models.RightExercise
{
    public class RightExerciseOverviewData
    {
        public IEnumerable<CashDividendandStockDividend> Table;
        public IEnumerable<RightsIssue> Table1;
        public IEnumerable<VotingRights> Table2;
    }
}
