namespace QuateLor.Portable.Models.RightExercise
{
    /// <summary>
    /// A voting right of the client (third table of the rights overview): the stock, the record
    /// date and the status as the gateway words it (Vietnamese).
    /// </summary>
    public class VotingRights
    {
        public string SecuritiesSymbol { get; set; }
        public string RecordDate { get; set; }
        public string CRStatusDetail { get; set; }
    }
}
