/*
 * Shows financial figures in a Syncfusion data grid whose group summary row takes its title from a
 * custom aggregate over "parentCode". A popup lets the user switch the reporting period between
 * quarters and years. The tap handlers open that popup beside the first column and pass the choice
 * to the view model held in DataSource. The selectDataYear flag records which period is showing,
 * so picking the current period only closes the popup. Two builders make labels for the col7 cells
 * and the Col8 header.
 */
using System;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using Syncfusion.Data;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GridSummaryColumn = Syncfusion.SfDataGrid.XForms.GridSummaryColumn;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinancialFigContentView : ContentView
    {
        /// <summary>
        /// False at construction and after a quarter request, true after a year request; the tap
        /// handlers use it to decide whether the view model must reload.
        /// </summary>
        bool selectDataYear;

        public FinancialFigContentViewViewModel DataSource
        {
            // Backed by the bindable property DataSourceProperty, so the view model can be
            // supplied by a XAML binding.
            get => (FinancialFigContentViewViewModel) GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }

        public FinancialFigContentView()
        {
            InitializeComponent();
            dataGrid.GridStyle = new GridStyle();
            GetDataTitleHeader();
            selectDataYear = false;
        }

        void GetDataTitleHeader()
        {
            // The "{CustomTitle}" placeholder is filled by the summary column with that Name,
            // which formats its aggregate over parentCode through "{TitleHeader}".
            groupSummarRow.Title = "{CustomTitle}";
            groupSummarRow.SummaryColumns.Add(new GridSummaryColumn() 
            { 
                Name = "CustomTitle", 
                CustomAggregate = new CustomAggregate(), 
                MappingName = "parentCode", 
                Format = "{TitleHeader}", 
                SummaryType = SummaryType.CustomAggregate 
            });
        }

        /// <summary>
        /// Select report period type tapped.
        /// </summary>
        private void SelectReportingPeriodTapped(object sender, EventArgs e)
        {
            // The popup's left edge sits 10 past the first column's actual width, so a 120-wide
            // column gives x = 130; the vertical offset is 110 on iOS and 45 on other platforms.
            if (Device.RuntimePlatform == "iOS")
            {
                PopupDateType.Show(dataGrid.Columns[0].ActualWidth + 10, 110);
            }
            else
            {
                PopupDateType.Show(dataGrid.Columns[0].ActualWidth + 10, 45);
            }
        }

        /// <summary>
        /// Click tapped quarter tapped.
        /// </summary>
        private void ClickTappedQuarterTapped(object sender, EventArgs e)
        {
            // Quarters are requested only when years are showing; tapping Quarter while quarterly
            // just closes the popup.
            if (selectDataYear)
            {
                PopupDateType.Dismiss();
                DataSource.ClickTappedQuarter();
                selectDataYear = false;
            }
            else
            {
                PopupDateType.Dismiss();
            }
        }

        /// <summary>
        /// Click tapped year tapped.
        /// </summary>
        private void ClickTappedYearTapped(object sender, EventArgs e)
        {
            // Mirrors the quarter handler: the year view is requested only from the quarter view,
            // then the flag is set.
            if (!selectDataYear)
            {
                PopupDateType.Dismiss();
                DataSource.ClickTappedYear();
                selectDataYear = true;
            }
            else
            {
                PopupDateType.Dismiss();
            }
        }

        /// <summary>
        /// The col7 cell and the Col8 header as FinancialFigContentView.xaml writes them.
        /// </summary>
        private DataTemplate CreateCol7CellTemplate()
        {
            // The factory runs once per cell, so each cell gets its own label.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)FindStaticResource("FontFamilyLight"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 12
                };
                // col7 goes through the StringToMoney converter, whose parameter is passed as the
                // string "2".
                label.SetBinding(Label.TextProperty, new Binding("col7", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney"), "2"));
                return label;
            });
        }

        private DataTemplate CreateCol8HeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)FindStaticResource("FontFamilyLight"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 13
                };
                // The source is the ViewAll element, so the header reads Col8 from ViewAll's
                // BindingContext, not from the header's own context.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col8", source: ViewAll));
                return label;
            });
        }
    }
}
