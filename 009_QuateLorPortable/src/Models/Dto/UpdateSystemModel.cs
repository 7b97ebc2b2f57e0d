using Prism.Mvvm;

namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// The gateway's maintenance notice (shovel): CSStatus 0 while the system is under
    /// maintenance, the notice in Vietnamese and English, and when the maintenance starts and
    /// ends.
    /// </summary>
    public class UpdateSystemModel : BindableBase
    {
        public int CSStatus { get; set; }
        public string CSDescVN { get; set; }
        public string CSDescEN { get; set; }
        public string CSFromDate { get; set; }
        public string CSFromTime { get; set; }
        public string CSTodate { get; set; }
        public string CSToTime { get; set; }
    }
}
