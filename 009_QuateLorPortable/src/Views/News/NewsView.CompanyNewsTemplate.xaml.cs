/*
 * Builds the row template for the company news list: each row shows the item's stock code, a thin
 * vertical line, the title and publish date, a next-arrow icon, and a horizontal separator
 * beneath. Tapping anywhere on the row runs the NewsSelectItemList command from the list's own
 * BindingContext and passes the tapped news item as the parameter.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.News
{
  public partial class NewsView : ContentView
  {
    /// <summary>
    /// The factory runs once per created cell, so every row gets its own grid, and all bindings
    /// without an explicit source resolve against that row's news item.
    /// </summary>
    DataTemplate LoadDataTemplate() => new DataTemplate(() =>
    {
      var tapItem = new TapGestureRecognizer();
      // Using ltvCompanyNews as the source makes the path resolve on the list's BindingContext
      // rather than on the item, which is where the command lives.
      tapItem.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewsSelectItemList", source: ltvCompanyNews));
      // The "." path binds the whole row item, so the command receives the news item itself.
      tapItem.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
      var grid = new Grid
      {
        RowSpacing = 0,
        ColumnSpacing = 0,
        Padding = new Thickness(10, 10, 10, 0),
        Margin = new Thickness(0),
        GestureRecognizers = {
          tapItem,
        }
      };
      // Four columns: 80 for the code, 0.5 for the vertical line, the remaining width for the
      // text, and 10 for the arrow.
      grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80, GridUnitType.Absolute) });
      grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Absolute) });
      grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
      grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10, GridUnitType.Absolute) });
      grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
      // 10.5 equals divider2's top margin of 10 plus its 0.5 height, so the separator row fits
      // exactly.
      grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10.5, GridUnitType.Absolute) });
      var txtCode = new Label
      {
        FontSize = 15,
        FontFamily = (string)Application.Current.Resources["FontHelvBold"],
        TextColor = Color.FromHex("#044FA2"),
        VerticalOptions = LayoutOptions.CenterAndExpand,
        HorizontalOptions = LayoutOptions.CenterAndExpand,
        VerticalTextAlignment = TextAlignment.Center,
        HorizontalTextAlignment = TextAlignment.Center,
      };
      Grid.SetColumn(txtCode, 0);
      Grid.SetRow(txtCode, 0);
      txtCode.SetBinding(Label.TextProperty, new Binding("StockCode"));
      grid.Children.Add(txtCode);

      // A Label with only a background colour serves as a line whose width matches the 0.5 column.
      var divider = new Label
      {
        WidthRequest = 0.5,
        VerticalOptions = LayoutOptions.FillAndExpand,
        BackgroundColor = Color.Silver
      };
      Grid.SetColumn(divider, 1);
      Grid.SetRow(divider, 0);
      grid.Children.Add(divider);

      var stack = new StackLayout
      {
        Orientation = StackOrientation.Vertical,
        Margin = new Thickness(20, 0, 10, 0)
      };
      Grid.SetColumn(stack, 2);
      Grid.SetRow(stack, 0);
      // Titles longer than three lines are cut at the end.
      var txtTitle = new Label
      {
        MaxLines = 3,
        LineBreakMode = LineBreakMode.TailTruncation,
      };
      txtTitle.SetBinding(Label.TextProperty, new Binding("Title"));
      stack.Children.Add(txtTitle);

      var txtDatePub = new Label
      {
        FontSize = 12,
        FontFamily = (string)Application.Current.Resources["SfFontFamilyLight"],
        TextColor = Color.FromHex("#044FA2"),
        VerticalOptions = LayoutOptions.EndAndExpand
      };
      txtDatePub.SetBinding(Label.TextProperty, new Binding("DatePub"));
      stack.Children.Add(txtDatePub);
      grid.Children.Add(stack);

      //img next
      var imgNext = new FFImageLoading.Svg.Forms.SvgCachedImage()
      {
        WidthRequest = 8,
        HorizontalOptions = LayoutOptions.EndAndExpand,
        VerticalOptions = LayoutOptions.Center,
        Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg"),
      };
      // The 8-wide icon sits inside the 10-wide last column.
      Grid.SetColumn(imgNext, 3);
      Grid.SetRow(imgNext, 0);
      grid.Children.Add(imgNext);

      //divider
      var divider2 = new Label
      {
        HeightRequest = 0.5,
        BackgroundColor = Color.Silver,
        HorizontalOptions = LayoutOptions.FillAndExpand,
        Margin = new Thickness(0, 10, 0, 0)
      };
      Grid.SetRow(divider2, 1);
      // Spanning all four columns draws the separator under the full row.
      Grid.SetColumnSpan(divider2, 4);
      grid.Children.Add(divider2);
      // The grid is wrapped in a ViewCell because list templates must produce cells rather than
      // plain views.
      return new ViewCell { View = grid };
    });
  }
}
