/*
 * Prism bindable item with a stock code and a dropping flag. SetProperty raises PropertyChanged
 * only when a value changes.
 */
using Prism.Mvvm;

namespace QuateLor.Portable.Models.Dto
{
    public class StockManageDto : BindableBase
    {
        private string _stockCode;

        public string StockCode
        {
            get => _stockCode;
            set => SetProperty(ref _stockCode, value);
        }


        private bool _isDropping;

        public bool IsDropping
        {
            get => _isDropping;
            set => SetProperty(ref _isDropping, value);
        }
    }
}
