using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Models.ConditionalOrder
{
    /// <summary>
    /// A corporate action on a stock (right list of the stop-loss screen): the right's code and
    /// kind (the gateway's Vietnamese wording), its ex-right, record and exercise dates and the
    /// purchase ratio.
    /// </summary>
    public class CorporateAction
    {
        public string RightCode { get; set; }
        public string Type { get; set; }
        public string ExRightDate { get; set; }
        public string RecordDate { get; set; }
        public string ExerciseDate { get; set; }
        public string PurchaseRate { get; set; }

        /// <summary>
        /// The kind of right in the app's language.
        /// </summary>
        public string TypeConvert => RightExerciseHelper.CorporateActionType(Type);
    }
}
