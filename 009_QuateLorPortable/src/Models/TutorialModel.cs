using System.Collections.Generic;
using Prism.Mvvm;

namespace QuateLor.Portable.Models
{
    /// <summary>
    /// A user guide in the tutorial list: its id (also its preferences key), title, screens and
    /// whether it is still unseen (IsSeen true until first opened, shown as new).
    /// </summary>
    public class TutorialModel : BindableBase
    {
        private bool _isSeen;

        public string Id { get; set; }
        public string Name { get; set; }
        public List<GuideScreenModel> GuideData { get; set; }

        public bool IsSeen
        {
            get => _isSeen;
            set => SetProperty(ref _isSeen, value);
        }
    }
}
