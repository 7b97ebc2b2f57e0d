/*
 * Presents one odd-lot order row in the user's language. Status and Type each resolve
 * IPropertyService from the Prism DryIoc container on first use and read the stored "Language"
 * value. When that value equals 1 they return the Vietnamese field, and otherwise the English one.
 * Reading Status is also what sets IsCancel to true for a pending order; Status never sets it back
 * to false.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using QuateLor.Portable.Annotations;
using QuateLor.Portable.Core;
using Prism.Ioc;
using Xamarin.Forms;
namespace QuateLor.Portable.Models.Dto
{
    public class OddLotOrderInfoDto : OddLotOrderInfo, INotifyPropertyChanged
    {
        private string _status;
        private IPropertyService _propertyService;
        private bool _isCancel;

        public string Status
        {
            get
            {
                if (_propertyService == null)
                {
                    if (Xamarin.Forms.Application.Current is Prism.DryIoc.PrismApplication appApplicationTest)
                    {
                        _propertyService = appApplicationTest.Container.Resolve<IPropertyService>();
                    }
                }
                // The pending check depends on language: the OrderStatusVN literal shown here, or
                // OrderStatus "INPROCESS", marks the order as cancellable.
                if (_propertyService.GetValueAsync<int>("Language") == 1)
                {
                    if (OrderStatusVN == "Chờ xử lý")
                    {
                        IsCancel = true;
                    }
                    return OrderStatusVN;
                }
                else
                {
                    if (OrderStatus == "INPROCESS")
                    {
                        IsCancel = true;
                    }
                    return OrderStatus;
                }
            }
        }
        /// <summary>
        /// Raises its own change notification, so the update made while reading Status reaches
        /// bound views.
        /// </summary>
        public bool IsCancel
        {
            get => _isCancel;
            set
            {
                _isCancel = value;
                OnPropertyChanged(nameof(IsCancel));
            }
        }
        public string Type
        {
            get
            {
                if (_propertyService == null)
                {
                    if (Xamarin.Forms.Application.Current is Prism.DryIoc.PrismApplication appApplicationTest)
                    {
                        _propertyService = appApplicationTest.Container.Resolve<IPropertyService>();
                    }
                }
                // Uses the same language rule as Status to choose between OrderTypeVI and
                // OrderTypeEN.
                if (_propertyService.GetValueAsync<int>("Language") == 1)
                {
                    return OrderTypeVI;
                }
                else
                {
                    return OrderTypeEN;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
