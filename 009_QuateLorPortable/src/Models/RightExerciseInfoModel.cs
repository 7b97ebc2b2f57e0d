using System.Collections.Generic;

namespace QuateLor.Portable.Models
{
    /// <summary>
    /// A corporate-right notice shown next to a stock: its heading (e.g. "Ex-date") in both
    /// languages and the right kinds it concerns.
    /// </summary>
    public class RightExerciseInfoModel
    {
        public string RightVn { get; set; }
        public string RightEn { get; set; }
        public List<RightInfo> Info { get; set; }
    }
}
