using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Conditional orders and odd lots.</summary>
        partial void RegisterConditionalOrders(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<Services.ConditionalOrder.IConditionalOrderService, Services.ConditionalOrder.ConditionalOrderService>();
            containerRegistry.RegisterSingleton<Services.OddLot.IOddLotService, Services.OddLot.OddLotService>();
            containerRegistry.RegisterForNavigation<Views.ConditionalOrder.ConditionalOrderPage, ViewModels.ConditionalOrder.ConditionalOrderPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.ConditionalOrder.DetailConditionalOrderBookPage, ViewModels.ConditionalOrder.DetailConditionalOrderBookPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.ConditionalOrder.RightDetailPage, ViewModels.ConditionalOrder.RightDetailPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.OddLot.OddLotPage, ViewModels.OddLot.OddLotPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.OddLot.OddLotSaleHistoryPage, ViewModels.OddLot.OddLotSaleHistoryPageViewModel>();
        }
    }
}
