using QuateLor.Portable.Core;
using QuateLor.Portable.Models.StockGatewayModel;

namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// A transfer order row of the transfer history: its status in words and whether it can
    /// still be cancelled.
    /// </summary>
    public class CashTransferInfoDto : CashTransferInfo
    {
        private readonly ITranslateService _translateService;

        /// <summary>
        /// The property service is taken for the page's mapping but not needed by the row.
        /// </summary>
        public CashTransferInfoDto(ITranslateService translateService, IPropertyService propertyService)
        {
            _translateService = translateService;
        }

        public string StringTransStatus
        {
            get
            {
                switch (TransStatus)
                {
                    case 1:
                        return _translateService.Translate("PENDING");
                    case 2:
                        return _translateService.Translate("TRANSFERING");
                    case 3:
                        return _translateService.Translate("SUCCESS");
                    case 4:
                        return _translateService.Translate("CANCELLED");
                    case 5:
                        return _translateService.Translate("REJECT");
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Only a waiting order can be cancelled.
        /// </summary>
        public bool IsCancel => TransStatus == 1;
    }
}
