using Prism.Mvvm;

namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// Desc notifies bound views through SetProperty, while Content is a plain property that raises
    /// no notification.
    /// </summary>
    public class UpdateSystemDto : UpdateSystemModel
    {
        private string _desc;
        public string Desc
        {
            get => _desc;
            set => SetProperty(ref _desc, value);
        }

        public string Content { get; set; }
    }
}
