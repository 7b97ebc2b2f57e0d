/*
 * Exposes FeeModel's fee fields in the user's language. It reads the stored "Language" id and
 * returns the ...Vn members when the id is 1, otherwise the ...Eng members.
 */
using Prism.Ioc;
using QuateLor.Portable.Models.AccountManagement;
using Xamarin.Forms;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;

namespace QuateLor.Portable.Models.Dto
{
    public class ListFeeDto : FeeModel
    {
        
        public int CurrentLanguageId
        {
            get
            {
                // Resolved from the container on every read, which requires Application.Current to
                // be the App type.
                var propertyService = (Application.Current as App).Container.Resolve<IPropertyService>();

                if (propertyService.Exists("Language"))
                {
                    return propertyService.GetValueAsync<int>("Language");
                }
                else
                {
                    // Without a stored "Language" entry, the id of AppSettings.LanguageVI is used.
                    return AppSettings.LanguageVI.Id;
                }
            }
        }

        public string FeeType
        {
            get
            {
                return  CurrentLanguageId== 1 ? FeeTypeVn : FeeTypeEng;
            }
        }
        public string PayType
        {
            get
            {
                    return CurrentLanguageId == 1 ? PayTypeVn : PayTypeEng;
            }
        }
        
        public string Fee
        {
            get
            {
                return CurrentLanguageId == 1 ? FeeVn : FeeEng ;
            }
        }
    }
}
