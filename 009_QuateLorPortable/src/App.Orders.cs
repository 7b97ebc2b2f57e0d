using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Orders.</summary>
        partial void RegisterOrders(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<Services.Trade.ITradeService, Services.Trade.TradeService>();
            containerRegistry.RegisterSingleton<Services.Margin.IMarginService, Services.Margin.MarginService>();
            containerRegistry.RegisterSingleton<Services.MarPro.IMarProService, Services.MarPro.MarProService>();
            containerRegistry.RegisterForNavigation<Views.Order.PlaceOrderPage, ViewModels.Order.PlaceOrderPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Order.PlaceOrderSettingsPopup, ViewModels.Order.PlaceOrderSettingsPopupViewModel>();
            containerRegistry.RegisterForNavigation<Views.Order.AvailableStockPopupPage, ViewModels.Order.AvailableStockPopupPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Order.ModifyOrder.ModifyOrderPage, ViewModels.Order.ModifyOrder.ModifyOrderPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Order.ModifyOrder.DetailOrderPage, ViewModels.Order.ModifyOrder.DetailOrderPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.TodayOrders.TodayOrdersPage, ViewModels.TodayOrders.TodayOrdersPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Order.OrderHistoryPage, ViewModels.Order.OrderHistoryPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.MoneyTransfer.History.CalendarPage, ViewModels.MoneyTransfer.CalendarPageViewModel>();
        }
    }
}
