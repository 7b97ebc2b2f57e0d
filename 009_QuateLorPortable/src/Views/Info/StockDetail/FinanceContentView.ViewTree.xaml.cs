/*
 * Builds the finance view's visual tree in code. A popup layout wraps an absolute layout, which
 * holds a vertical stack and a full-size loading overlay bound to IsProcess. The stack holds
 * horizontally scrolling page tabs above a data grid bound to ListData. The key elements are
 * registered by name in the view's name scope. Each popup, header and cell template is a
 * DataTemplate whose loader receives the template and then its ancestor elements.
 */
using System;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinanceContentView : ContentView
    {
        private FinanceContentView view;
        private SfPopupLayout PopupDateType;
        private AbsoluteLayout ViewAll;
        private StackLayout StackLayoutView;
        private SfDataGrid DataGrid;

        /// <summary>
        /// Creates all five named elements before registering or wiring them, so the name scope and
        /// the template ancestor arrays refer to the same instances. Its last step makes the popup
        /// layout the view's content.
        /// </summary>
        private void InitializeComponent()
        {
            view = this;
            PopupDateType = new SfPopupLayout();
            ViewAll = new AbsoluteLayout();
            StackLayoutView = new StackLayout();
            DataGrid = new SfDataGrid();

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            RegisterFinanceName(nameScope, "view", this);
            RegisterFinanceName(nameScope, "PopupDateType", PopupDateType);
            RegisterFinanceName(nameScope, "ViewAll", ViewAll);
            RegisterFinanceName(nameScope, "StackLayoutView", StackLayoutView);
            RegisterFinanceName(nameScope, "DataGrid", DataGrid);

            // Popup
            PopupDateType.SetBinding(BindableObject.BindingContextProperty, new Binding("DataSource", source: this));
            var popupView = new PopupView();
            popupView.SetValue(PopupView.ShowFooterProperty, false);
            popupView.SetValue(PopupView.ShowHeaderProperty, false);
            popupView.SetValue(Xamarin.Forms.View.MarginProperty, new Thickness(0));
            popupView.SetValue(PopupView.AnimationModeProperty, Syncfusion.XForms.PopupLayout.AnimationMode.SlideOnLeft);
            var popupStyle = new PopupStyle();
            popupStyle.BorderThickness = 0;
            popupStyle.CornerRadius = 0;
            popupStyle.SetValue(PopupStyle.BorderColorProperty, Color.White);
            popupView.SetValue(PopupView.PopupStyleProperty, popupStyle);
            popupView.SetValue(PopupView.ContentTemplateProperty,
                CreateFinanceTemplate(v => LoadDataTemplate, popupView, PopupDateType, this));
            PopupDateType.SetValue(SfPopupLayout.PopupViewProperty, popupView);

            // Page container
            StackLayoutView.SetValue(AbsoluteLayout.LayoutFlagsProperty, AbsoluteLayoutFlags.All);
            StackLayoutView.SetValue(AbsoluteLayout.LayoutBoundsProperty, new Rectangle(0, 0, 1, 1));
            StackLayoutView.VerticalOptions = LayoutOptions.FillAndExpand;
            StackLayoutView.Orientation = StackOrientation.Vertical;
            StackLayoutView.BackgroundColor = Color.FromHex("#F7F7F7");
            StackLayoutView.Padding = new Thickness(0);
            StackLayoutView.Spacing = 0;
            StackLayoutView.Margin = new Thickness(0);
            var containerLabelStyle = new Style(typeof(Label));
            containerLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindAppResource("ColorWatchlistBg") });
            StackLayoutView.Resources.Add(containerLabelStyle);

            // Page tabs
            var tabLabelStyle = new Style(typeof(Label));
            tabLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FindAppResource("FontFamilyLight") });
            tabLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 13d });
            tabLabelStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            tabLabelStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.VerticalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            tabLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            tabLabelStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            tabLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            tabLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
            tabLabelStyle.Setters.Add(new Setter { Property = Label.MaxLinesProperty, Value = 1 });
            tabLabelStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.MarginProperty, Value = new Thickness(4, 0, 4, 0) });
            var tabResources = new ResourceDictionary();
            tabResources.Add(tabLabelStyle);

            var tabStrip = new StackLayout
            {
                VerticalOptions = LayoutOptions.Fill,
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 30
            };
            tabStrip.Resources = tabResources;
            tabStrip.Children.Add(CreatePageTabLabel("BALANCESHEET", 120, "0"));
            tabStrip.Children.Add(CreatePageTabLabel("INCOMESTATEMENT", 120, "1"));
            tabStrip.Children.Add(CreatePageTabLabel("CASHFLOWDCF", 150, "3"));
            tabStrip.Children.Add(CreatePageTabLabel("CASHFLOWICF", 150, "2"));

            var tabScroll = new CustomScrollView();
            tabScroll.SetValue(VisualElement.BackgroundColorProperty, Color.Transparent);
            tabScroll.SetValue(ScrollView.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Never);
            tabScroll.SetValue(ScrollView.OrientationProperty, ScrollOrientation.Horizontal);
            tabScroll.SetValue(Xamarin.Forms.View.MarginProperty, new Thickness(0, 4, 0, 0));
            tabScroll.Content = tabStrip;
            StackLayoutView.Children.Add(tabScroll);

            // Data grid
            var gridLabelStyle = new Style(typeof(Label));
            gridLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 12d });
            gridLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FindAppResource("FontFamilyRegular") });
            gridLabelStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.VerticalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            gridLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            gridLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
            gridLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.End });
            gridLabelStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.HorizontalOptionsProperty, Value = LayoutOptions.Fill });
            gridLabelStyle.Setters.Add(new Setter { Property = Label.MaxLinesProperty, Value = 1 });
            var gridResources = new ResourceDictionary();
            gridResources.Add(gridLabelStyle);

            DataGrid.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(12, 0, 5, 0));
            DataGrid.SetValue(Xamarin.Forms.View.MarginProperty, new Thickness(0));
            DataGrid.SetValue(SfDataGrid.AutoGenerateColumnsProperty, false);
            DataGrid.SetValue(SfDataGrid.AutoExpandGroupsProperty, true);
            DataGrid.SetValue(Xamarin.Forms.Grid.ColumnSpacingProperty, 0d);
            DataGrid.SetValue(Xamarin.Forms.Grid.RowSpacingProperty, 0d);
            DataGrid.SetValue(SfDataGrid.RowHeightProperty, 35d);
            DataGrid.SetValue(SfDataGrid.FrozenColumnsCountProperty, 1);
            DataGrid.SetValue(SfDataGrid.VerticalOverScrollModeProperty, Syncfusion.SfDataGrid.XForms.VerticalOverScrollMode.None);
            DataGrid.SetValue(SfDataGrid.AllowGroupExpandCollapseProperty, true);
            DataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, "ListData");
            DataGrid.SetValue(SfDataGrid.ColumnSizerProperty, Syncfusion.SfDataGrid.XForms.ColumnSizer.Star);
            DataGrid.SetValue(Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
            DataGrid.Resources = gridResources;

            var descriptionColumn = new GridTemplateColumn();
            descriptionColumn.SetValue(GridColumn.MappingNameProperty, "description");
            descriptionColumn.SetValue(GridColumn.MaximumWidthProperty, 240d);
            descriptionColumn.SetValue(GridColumn.HeaderTemplateProperty,
                CreateFinanceTemplate(v => LoadReportingPeriodHeader,
                    descriptionColumn, DataGrid, StackLayoutView, ViewAll, PopupDateType, this));
            descriptionColumn.CellTemplate =
                CreateFinanceTemplate(v => CreateFinanceItemTemplate().CreateContent,
                    descriptionColumn, DataGrid, StackLayoutView, ViewAll, PopupDateType, this);
            DataGrid.Columns.Add(descriptionColumn);

            AddFinanceValueColumn("col1", v => CreateFirstColumnHeaderTemplate().CreateContent, v => CreateFirstColumnValueTemplate().CreateContent);
            AddFinanceValueColumn("col2", v => CreateSecondColumnHeaderTemplate().CreateContent, v => CreateCol2CellTemplate().CreateContent);
            AddFinanceValueColumn("col3", v => CreateViewAllHeaderTemplate().CreateContent, v => CreateCol3CellTemplate().CreateContent);
            AddFinanceValueColumn("col4", v => CreateCol4HeaderTemplate().CreateContent, v => CreateLevelMoneyCellTemplate("col4").CreateContent);
            AddFinanceValueColumn("col5", v => CreatePeriodHeaderTemplate("Col5").CreateContent, v => new AmountCellTemplate().LoadDataTemplate);
            AddFinanceValueColumn("col6", v => new Col6HeaderTemplate { parentValues = v, root = this }.LoadDataTemplate, v => LoadCol6CellTemplate);
            AddFinanceValueColumn("col7", v => LoadHeaderTemplate, v => CreateCol7CellTemplate().CreateContent);
            AddFinanceValueColumn("col8", v => CreateViewAllCellTemplate().CreateContent, v => CreateCol8CellTemplate().CreateContent);
            AddFinanceValueColumn("col9", v => CreateCol9HeaderTemplate().CreateContent, v => CreateLevelMoneyCellTemplate("col9").CreateContent);
            AddFinanceValueColumn("col10", v => CreatePeriodHeaderTemplate("Col10").CreateContent, v => CreateValueLabel);

            StackLayoutView.Children.Add(DataGrid);
            ViewAll.Children.Add(StackLayoutView);

            // Loading overlay
            var loadView = new LoadView();
            loadView.SetBinding(VisualElement.IsVisibleProperty, "IsProcess");
            loadView.SetValue(AbsoluteLayout.LayoutFlagsProperty, AbsoluteLayoutFlags.All);
            loadView.SetValue(AbsoluteLayout.LayoutBoundsProperty, new Rectangle(0, 0, 1, 1));
            ViewAll.Children.Add(loadView);

            PopupDateType.SetValue(SfPopupLayout.ContentProperty, ViewAll);
            SetValue(ContentView.ContentProperty, PopupDateType);
        }

        private static void RegisterFinanceName(INameScope nameScope, string name, Element element)
        {
            nameScope.RegisterName(name, element);
            // An existing StyleId is kept; only a missing one is filled with the registered name.
            if (element.StyleId == null)
            {
                element.StyleId = name;
            }
        }

        private static object FindAppResource(string key)
        {
            // Looks only in application-level resources, not in page or control resources.
            return Application.Current.Resources[key];
        }

        private static DataTemplate CreateFinanceTemplate(Func<object[], Func<object>> loader, params object[] ancestors)
        {
            var template = new DataTemplate();
            // Slot 0 holds the template itself, followed by the ancestors in call order. For
            // example, AddFinanceValueColumn passes six ancestors, so the array has seven entries,
            // with the column at index 1 and this view at index 6.
            var parentValues = new object[ancestors.Length + 1];
            parentValues[0] = template;
            Array.Copy(ancestors, 0, parentValues, 1, ancestors.Length);
            ((IDataTemplate)template).LoadTemplate = loader(parentValues);
            return template;
        }

        private void AddFinanceValueColumn(string mappingName, Func<object[], Func<object>> headerLoader, Func<object[], Func<object>> cellLoader)
        {
            var column = new GridTemplateColumn();
            column.SetValue(GridColumn.MappingNameProperty, mappingName);
            // Each value column keeps at least 140 width, and star sizing shares any remaining
            // width.
            column.SetValue(GridColumn.MinimumWidthProperty, 140d);
            column.SetValue(GridColumn.PaddingProperty, new Thickness(5, 0, 5, 0));
            column.SetValue(GridColumn.HeaderTemplateProperty,
                CreateFinanceTemplate(headerLoader, column, DataGrid, StackLayoutView, ViewAll, PopupDateType, this));
            column.CellTemplate = CreateFinanceTemplate(cellLoader, column, DataGrid, StackLayoutView, ViewAll, PopupDateType, this);
            DataGrid.Columns.Add(column);
        }

        private static Label CreatePageTabLabel(string titleKey, double width, string page)
        {
            var label = new Label();
            // The title is translated once at construction rather than bound.
            label.Text = (string)((IMarkupExtension)new TranslateExtension { Text = titleKey }).ProvideValue(null);
            label.WidthRequest = width;

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "SelectPageCommand");
            // The same page string is the command argument and both trigger values, so a tab is
            // highlighted when PageSelected equals it. CASHFLOWDCF uses "3" and CASHFLOWICF uses
            // "2".
            tap.CommandParameter = page;
            label.GestureRecognizers.Add(tap);

            var selectedBackground = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("PageSelected"),
                Value = page
            };
            selectedBackground.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = FindAppResource("ColorFENNEVOGray") });
            label.Triggers.Add(selectedBackground);

            var selectedText = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("PageSelected"),
                Value = page
            };
            selectedText.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.White });
            label.Triggers.Add(selectedText);

            return label;
        }
    }
}
