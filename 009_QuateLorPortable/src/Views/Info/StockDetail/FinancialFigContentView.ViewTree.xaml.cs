/*
 * Builds the financial-figures view in code: a popup layout wraps an absolute layout bound to
 * DataSource, which holds a grouped data grid with a frozen first column and a loading overlay
 * shown while IsProcess is true.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.XForms.PopupLayout;
using System.Linq;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinancialFigContentView : ContentView
    {
        private FinancialFigContentView view;
        private SfPopupLayout PopupDateType;
        private AbsoluteLayout ViewAll;
        private SfDataGrid dataGrid;
        private GridGroupSummaryRow groupSummarRow;

        /// <summary>
        /// view is assigned first because the DataSource binding on ViewAll uses it as its source.
        /// </summary>
        private void InitializeComponent()
        {
            view = this;

            var popupView = new PopupView
            {
                ShowFooter = false,
                ShowHeader = false,
                Margin = new Thickness(0),
                AnimationMode = AnimationMode.SlideOnLeft,
                PopupStyle = new PopupStyle
                {
                    BorderColor = Color.FromHex("#F2F2F2"),
                    CornerRadius = 0,
                    BorderThickness = 0
                },
                ContentTemplate = CreatePeriodSelectorTemplate()
            };

            PopupDateType = new SfPopupLayout
            {
                PopupView = popupView
            };

            ViewAll = new AbsoluteLayout();
            ViewAll.SetBinding(BindingContextProperty, new Binding("DataSource", source: view));
            INameScope nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("ViewAll", ViewAll);

            var contentLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Color.FromHex("#F7F7F7"),
                Padding = new Thickness(0),
                Spacing = 0,
                Margin = new Thickness(0)
            };
            AbsoluteLayout.SetLayoutFlags(contentLayout, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(contentLayout, new Rectangle(0, 0, 1, 1));

            var labelStyle = new Style(typeof(Label));
            labelStyle.Setters.Add(new Setter
            {
                Property = Label.TextColorProperty,
                Value = Application.Current.Resources["ColorWatchlistBg"]
            });
            contentLayout.Resources.Add(labelStyle);

            dataGrid = new SfDataGrid
            {
                RowHeight = 35,
                Padding = new Thickness(12, 0, 5, 0),
                Margin = new Thickness(0),
                AutoGenerateColumns = false,
                AutoExpandGroups = false,
                FrozenColumnsCount = 1,
                VerticalOverScrollMode = VerticalOverScrollMode.None,
                AllowGroupExpandCollapse = true,
                ColumnSizer = ColumnSizer.Auto
            };
            dataGrid.SetValue(Grid.ColumnSpacingProperty, 0d);
            dataGrid.SetValue(Grid.RowSpacingProperty, 0d);
            dataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("FinancialFigData"));
            dataGrid.GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = "parentCode" });

            groupSummarRow = new GridGroupSummaryRow
            {
                ShowSummaryInRow = true
            };
            dataGrid.CaptionSummaryRow = groupSummarRow;

            dataGrid.Columns.Add(new GridTemplateColumn
            {
                MappingName = "description",
                MaximumWidth = 260,
                HeaderTemplate = ReportingPeriodHeaderTemplate,
                CellTemplate = CreateDescriptionTemplate()
            });
            dataGrid.Columns.Add(new GridTemplateColumn
            {
                MappingName = "col1",
                MinimumWidth = 120,
                Padding = new Thickness(5, 0, 5, 0),
                HeaderTemplate = CreateCol1HeaderTemplate(),
                CellTemplate = CreateCol1Template()
            });
            dataGrid.Columns.Add(new GridTemplateColumn
            {
                MappingName = "col2",
                MinimumWidth = 120,
                Padding = new Thickness(5, 0, 5, 0),
                HeaderTemplate = CreateCol2Template(),
                CellTemplate = CreateCol2CellTemplate()
            });
            dataGrid.Columns.Add(new GridTemplateColumn
            {
                MappingName = "col3",
                MinimumWidth = 120,
                Padding = new Thickness(5, 0, 5, 0),
                HeaderTemplate = CreateCol3HeaderTemplate(),
                CellTemplate = CreateColumn3CellTemplate()
            });
            dataGrid.Columns.Add(new GridTemplateColumn
            {
                MappingName = "col4",
                MinimumWidth = 120,
                Padding = new Thickness(5, 0, 5, 0),
                HeaderTemplate = CreateColumn4CellTemplate(),
                CellTemplate = CreateCol4Template()
            });
            dataGrid.Columns.Add(new GridTemplateColumn
            {
                MappingName = "col5",
                MinimumWidth = 120,
                Padding = new Thickness(5, 0, 5, 0),
                HeaderTemplate = CreateCol5Template(),
                CellTemplate = CreateCol5CellTemplate()
            });
            dataGrid.Columns.Add(new GridTemplateColumn
            {
                MappingName = "col6",
                MinimumWidth = 120,
                Padding = new Thickness(5, 0, 5, 0),
                HeaderTemplate = CreateViewAllCol6Template(),
                CellTemplate = CreateCol6CellTemplate()
            });
            dataGrid.Columns.Add(new GridTemplateColumn
            {
                MappingName = "col7",
                MinimumWidth = 120,
                Padding = new Thickness(5, 0, 5, 0),
                HeaderTemplate = CreateCol7HeaderTemplate(),
                CellTemplate = CreateCol7CellTemplate()
            });
            dataGrid.Columns.Add(new GridTemplateColumn
            {
                MappingName = "col8",
                MinimumWidth = 120,
                Padding = new Thickness(5, 0, 5, 0),
                HeaderTemplate = CreateCol8HeaderTemplate(),
                CellTemplate = CreateMoneyCellTemplate()
            });
            dataGrid.Columns.Add(new GridTemplateColumn
            {
                MappingName = "col9",
                MinimumWidth = 120,
                Padding = new Thickness(5, 0, 5, 0),
                HeaderTemplate = CreateViewAllCellTemplate(),
                CellTemplate = CreateCol9CellTemplate()
            });
            dataGrid.Columns.Add(new GridTemplateColumn
            {
                MappingName = "col10",
                MinimumWidth = 120,
                Padding = new Thickness(5, 0, 5, 0),
                HeaderTemplate = CreateCol10HeaderTemplate(),
                CellTemplate = new DataTemplate(new Col10CellTemplate { parentValues = new object[] { dataGrid, ViewAll, PopupDateType, this } }.LoadDataTemplate)
            });

            contentLayout.Children.Add(dataGrid);
            ViewAll.Children.Add(contentLayout);

            var loadView = new LoadView();
            loadView.SetBinding(IsVisibleProperty, new Binding("BindingContext.IsProcess", source: ViewAll));
            AbsoluteLayout.SetLayoutFlags(loadView, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(loadView, new Rectangle(0, 0, 1, 1));
            ViewAll.Children.Add(loadView);

            PopupDateType.Content = ViewAll;
            Content = PopupDateType;
        }
    }
}
