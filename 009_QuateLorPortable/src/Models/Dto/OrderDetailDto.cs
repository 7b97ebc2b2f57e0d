/*
 * Picks the language-specific order type and status of OrderDetail from the "Language" value in
 * the injected IPropertyService, which is read again on every access.
 */
using QuateLor.Portable.Core;
using Prism.Ioc;
using Realms;
using Xamarin.Forms;
namespace QuateLor.Portable.Models.Dto
{
    public class OrderDetailDto : OrderDetail
    {
        private readonly IPropertyService _propertyService;
        public string ProductTypeEn;
        public OrderDetailDto(IPropertyService propertyService)
        {
            _propertyService = propertyService;
        }

        public string OrderType
        {
            get
            {
                // The stored value is compared as a string with "1"; any other value returns the
                // _EN text.
                return _propertyService.GetValueAsync<string>("Language") == "1" ? OrderType_VN
                                    : OrderType_EN;
            }
        }

        public string OrderStatus
        {
            get
            {
                return _propertyService.GetValueAsync<string>("Language")== "1" ? OrderStatus_VN : OrderStatus_EN;
            }
        }
    }
}
