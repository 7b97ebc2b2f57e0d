using System;
using FFImageLoading.Svg.Forms;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Extensions;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.AccountManagement;
using QuateLor.Portable.Views.MoneyTransfer.History;

namespace QuateLor.Portable.Views.AccountManagement
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CashStatementPage : ContentPage
    {
        private HeaderHistoryView HeaderHistoryView;
        private SfDataGrid dataGrid;
        private SvgCachedImage Extend;
        private LoadView LoadView;
        private StackLayout MainLayout;
        private Label LablePdf;
        private DownloadingView DownloadingExport;

        public CashStatementPage()
        {
            InitializeComponent();

            var height = DataGridHelper.HeightByFontSize();
            // Row height is the platform's default label font size, truncated to int, plus the
            // helper's font-based extra; for example 14.0 plus 16 gives 30.
            RowHeight = (int)Device.GetNamedSize(NamedSize.Default, typeof(Label)) +
                        height;
        }

        public int RowHeight { set; get; }
        private void DataGrid_OnQueryRowHeight(object sender, QueryRowHeightEventArgs e)
        {
            // Negative indices are left to the grid's own sizing; only data and caption rows get
            // the fixed RowHeight, and Handled must be set or the value is ignored.
            if (e.DataRow.RowIndex < 0)
            {
                return;
            }

            e.Height = RowHeight;
            e.Handled = true;
        }

        private void HeaderView_ClickedButton(object sender, EventArgs e)
        {
            if (BindingContext is CashStatementViewModel vm)
            {
                vm.SearchOrderCommand.Execute();
            }
        }

        private void MenuOrder_OnTapped(object sender, EventArgs e)
        {
            if (BindingContext is CashStatementViewModel vm)
            {
                vm.OpenAndClosePopupMenuCommand.Execute();
            }
        }

        private void StockStatements_TappedExcel(object sender, EventArgs e)
        {
            try
            {
                if (BindingContext is CashStatementViewModel vm)
                {
                    vm.ExportStatementToExcelCmd.Execute();
                }
            }
            catch (Exception ex)
            {
                // Export failures are shown as a snackbar instead of propagating out of the tap
                // handler, which would end the gesture callback with an unhandled exception.
                this.ShowSnackbar(ex.Message);
            }
        }

        private void StockStatements_TappedPdf(object sender, EventArgs e)
        {
            try
            {
                if (BindingContext is CashStatementViewModel vm)
                {
                    // The argument false is passed through to the PDF command unchanged; its
                    // meaning lies with the view model.
                    vm.ExportStatementPdfQrCmd.Execute(false);
                }
            }
            catch (Exception ex)
            {
                this.ShowSnackbar(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            // Title bar
            var titleNavView = new TitleNavView
            {
                Text = Translate("1111138")
            };
            titleNavView.SetValue(TitleNavView.FontSizeProperty, OnPlatform(16d, 17d));
            titleNavView.SetValue(TitleNavView.Source3Property, "resource://QuateLor.Portable.Resources.Svg.document.svg");
            titleNavView.SetBinding(TitleNavView.Source3CommandProperty, "ShowPopUpExportCommand");
            NavigationPage.SetTitleView(this, new ContentView
            {
                BackgroundColor = Color.Transparent,
                Content = titleNavView
            });

            // Main grid
            var mainGrid = new Grid
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(8, 0, 5, 10),
                Padding = new Thickness(0),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            RelativeLayout.SetHeightConstraint(mainGrid, Constraint.RelativeToParent(parent => parent.Height));
            RelativeLayout.SetWidthConstraint(mainGrid, Constraint.RelativeToParent(parent => parent.Width));

            // Date range header
            HeaderHistoryView = new HeaderHistoryView
            {
                BackgroundColor = Color.White
            };
            Grid.SetRow(HeaderHistoryView, 0);
            HeaderHistoryView.SetBinding(HeaderHistoryView.FromDateCommandProperty, "SelectCalenderCommand");
            HeaderHistoryView.SetValue(HeaderHistoryView.CommandParamFromDateProperty, "0");
            HeaderHistoryView.SetBinding(HeaderHistoryView.TextFromDateProperty, "FromDate");
            HeaderHistoryView.ClickedButton += HeaderView_ClickedButton;
            HeaderHistoryView.SetBinding(HeaderHistoryView.TextToDateProperty, "ToDate");
            HeaderHistoryView.SetBinding(HeaderHistoryView.ToDateCommandProperty, "SelectCalenderCommand");
            HeaderHistoryView.SetValue(HeaderHistoryView.CommandParamToDateProperty, "1");
            mainGrid.Children.Add(HeaderHistoryView);

            // Statement grid
            dataGrid = new SfDataGrid
            {
                AutoGenerateColumns = false,
                GroupCaptionTextFormat = "   {Key}",
                GridStyle = (DataGridStyle)FindResource("StyleGridAccountManager"),
                VerticalOverScrollMode = VerticalOverScrollMode.None,
                AllowDiagonalScrolling = false,
                FrozenColumnsCount = 1
            };
            Grid.SetRow(dataGrid, 1);
            Grid.SetColumn(dataGrid, 0);
            dataGrid.QueryRowHeight += DataGrid_OnQueryRowHeight;
            dataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, "CashStatementList");
            dataGrid.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
            dataGrid.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleDataGrid");

            dataGrid.GroupColumnDescriptions.Add(new GroupColumnDescription
            {
                ColumnName = "Group",
                Converter = (IValueConverter)FindResource("groupConverterCash")
            });

            dataGrid.Columns.Add(new GridTextColumn
            {
                HeaderText = Translate("DAY"),
                MappingName = "Date",
                HeaderFontAttribute = FontAttributes.Bold,
                HeaderTextAlignment = TextAlignment.Center,
                HeaderCellTextSize = 15,
                Width = 90,
                CellTextSize = 15,
                TextAlignment = TextAlignment.Center
            });
            dataGrid.Columns.Add(new GridTextColumn
            {
                MappingName = "TmpCredit",
                HeaderText = Translate("1111139"),
                HeaderFontAttribute = FontAttributes.Bold,
                HeaderTextAlignment = TextAlignment.Center,
                HeaderCellTextSize = 15,
                ColumnSizer = ColumnSizer.None,
                Width = 120,
                CellTextSize = 15,
                TextAlignment = TextAlignment.End
            });
            dataGrid.Columns.Add(new GridTextColumn
            {
                MappingName = "TmpDebit",
                HeaderText = Translate("1111140"),
                HeaderFontAttribute = FontAttributes.Bold,
                HeaderTextAlignment = TextAlignment.Center,
                ColumnSizer = ColumnSizer.None,
                Width = 120,
                HeaderCellTextSize = 15,
                CellTextSize = 15,
                TextAlignment = TextAlignment.End
            });
            dataGrid.Columns.Add(new GridTextColumn
            {
                MappingName = "AvaiBalanceExtend",
                HeaderText = Translate("1111141"),
                HeaderFontAttribute = FontAttributes.Bold,
                HeaderTextAlignment = TextAlignment.Center,
                HeaderCellTextSize = 15,
                ColumnSizer = ColumnSizer.None,
                Width = 120,
                CellTextSize = 15,
                TextAlignment = TextAlignment.End
            });
            dataGrid.Columns.Add(new GridTextColumn
            {
                MappingName = "Remarks",
                HeaderText = Translate("1111142"),
                HeaderFontAttribute = FontAttributes.Bold,
                HeaderTextAlignment = TextAlignment.Center,
                ColumnSizer = ColumnSizer.None,
                Width = 300,
                HeaderCellTextSize = 15,
                CellTextSize = 15,
                TextAlignment = TextAlignment.Start
            });
            mainGrid.Children.Add(dataGrid);

            // Footer with detail toggle
            var footerGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Margin = new Thickness(10, 0, 10, 0),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            Grid.SetRow(footerGrid, 2);

            var detailLayout = new StackLayout
            {
                HeightRequest = 30,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                WidthRequest = 30
            };
            Grid.SetColumn(detailLayout, 1);
            var detailTap = new TapGestureRecognizer();
            detailTap.SetBinding(TapGestureRecognizer.CommandProperty, "CashStatementDetailCommand");
            detailLayout.GestureRecognizers.Add(detailTap);

            Extend = new SvgCachedImage
            {
                IsVisible = false,
                HeightRequest = 20,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = SvgSource("resource://QuateLor.Portable.Resources.Svg.expand.svg"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 20
            };
            Extend.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleDataGrid");
            detailLayout.Children.Add(Extend);
            footerGrid.Children.Add(detailLayout);
            mainGrid.Children.Add(footerGrid);

            // Loading indicator
            LoadView = new LoadView();
            Grid.SetRow(LoadView, 0);
            Grid.SetRowSpan(LoadView, 3);
            LoadView.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            mainGrid.Children.Add(LoadView);

            // Export popup menu
            MainLayout = new StackLayout();
            MainLayout.SetBinding(VisualElement.IsVisibleProperty, "IsPopup", BindingMode.TwoWay);
            RelativeLayout.SetHeightConstraint(MainLayout, Constraint.RelativeToParent(parent => parent.Height));
            RelativeLayout.SetWidthConstraint(MainLayout, Constraint.RelativeToParent(parent => parent.Width));
            var menuTap = new TapGestureRecognizer();
            menuTap.Tapped += MenuOrder_OnTapped;
            MainLayout.GestureRecognizers.Add(menuTap);

            var menuFrame = new Frame
            {
                Padding = new Thickness(0),
                BorderColor = Color.White,
                CornerRadius = 4,
                HeightRequest = OnPlatform(90d, 90d),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                WidthRequest = OnPlatform(140d, 150d),
                Margin = OnPlatform(new Thickness(0, 5, 20, 0), new Thickness(0, 5, 10, 0))
            };

            var labelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontFamilyProperty, Value = FindResource("FontFamilyRegular") },
                    new Setter { Property = Label.FontSizeProperty, Value = OnPlatform(14d, 14d) },
                    new Setter { Property = Label.TextColorProperty, Value = Color.Black },
                    new Setter { Property = Label.MaxLinesProperty, Value = 1 },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center }
                }
            };

            var menuGrid = new Grid
            {
                Resources = new ResourceDictionary { labelStyle },
                Margin = OnPlatform(new Thickness(0), new Thickness(4)),
                Padding = new Thickness(10),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(32) },
                    new RowDefinition { Height = new GridLength(0.5) },
                    new RowDefinition { Height = new GridLength(32) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(20) },
                    new ColumnDefinition()
                }
            };

            var excelIcon = new SvgCachedImage
            {
                HeightRequest = 20,
                WidthRequest = 20,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                Source = SvgSource("resource://QuateLor.Portable.Resources.Svg.icon_excel.svg"),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(excelIcon, 0);
            Grid.SetColumn(excelIcon, 0);
            var excelIconTap = new TapGestureRecognizer();
            excelIconTap.Tapped += StockStatements_TappedExcel;
            excelIcon.GestureRecognizers.Add(excelIconTap);
            menuGrid.Children.Add(excelIcon);

            var pdfIcon = new SvgCachedImage
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 20,
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.End,
                Source = SvgSource("resource://QuateLor.Portable.Resources.Svg.icon_pdf.svg"),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(pdfIcon, 2);
            Grid.SetColumn(pdfIcon, 0);
            var pdfIconTap = new TapGestureRecognizer();
            pdfIconTap.Tapped += StockStatements_TappedPdf;
            pdfIcon.GestureRecognizers.Add(pdfIconTap);
            menuGrid.Children.Add(pdfIcon);

            var excelLabel = new Label
            {
                Text = Translate("1111175")
            };
            Grid.SetRow(excelLabel, 0);
            Grid.SetColumn(excelLabel, 1);
            var excelLabelTap = new TapGestureRecognizer();
            excelLabelTap.Tapped += StockStatements_TappedExcel;
            excelLabel.GestureRecognizers.Add(excelLabelTap);
            menuGrid.Children.Add(excelLabel);

            var separator = new BoxView
            {
                BackgroundColor = (Color)FindResource("ColorFENNEVOLightGray"),
                CornerRadius = new CornerRadius(0)
            };
            Grid.SetRow(separator, 1);
            Grid.SetColumn(separator, 0);
            Grid.SetColumnSpan(separator, 2);
            menuGrid.Children.Add(separator);

            LablePdf = new Label
            {
                Text = Translate("1111176")
            };
            Grid.SetRow(LablePdf, 2);
            Grid.SetColumn(LablePdf, 1);
            var pdfLabelTap = new TapGestureRecognizer();
            pdfLabelTap.Tapped += StockStatements_TappedPdf;
            LablePdf.GestureRecognizers.Add(pdfLabelTap);
            menuGrid.Children.Add(LablePdf);

            menuFrame.Content = menuGrid;
            MainLayout.Children.Add(menuFrame);

            // Download indicator
            DownloadingExport = new DownloadingView
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.Transparent
            };
            RelativeLayout.SetHeightConstraint(DownloadingExport, Constraint.RelativeToParent(parent => parent.Height));
            RelativeLayout.SetWidthConstraint(DownloadingExport, Constraint.RelativeToParent(parent => parent.Width));

            var rootLayout = new RelativeLayout();
            ((System.Collections.Generic.ICollection<View>)rootLayout.Children).Add(mainGrid);
            ((System.Collections.Generic.ICollection<View>)rootLayout.Children).Add(MainLayout);
            ((System.Collections.Generic.ICollection<View>)rootLayout.Children).Add(DownloadingExport);

            Content = rootLayout;
        }

        private static string Translate(string key)
        {
            // ProvideValue is called with a null service provider, so the extension must not need
            // one.
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        private static object FindResource(string key)
        {
            // Throws if the key is missing from the application resources.
            return Application.Current.Resources[key];
        }

        private static ImageSource SvgSource(string path)
        {
            return (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(path);
        }

        /// <summary>
        /// Returns default(T) on any platform other than iOS or Android, so a size becomes 0 and a
        /// Thickness becomes zero margins there.
        /// </summary>
        private static T OnPlatform<T>(T iOS, T android)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return iOS;
                case Device.Android:
                    return android;
                default:
                    return default(T);
            }
        }
    }
}
