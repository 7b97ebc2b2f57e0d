/*
 * Builds, in code, the visual tree of one pay-amount cell: a borderless frame holding a read-only
 * money label and an editable numeric entry, both bound to the item's StringAmount through the
 * StringToMoney converter. IsChoicePay decides which of the two shows. Resources and the named
 * page are looked up through the enclosing parents, falling back to the application's resources.
 */
using System.Collections.Generic;
using QuateLor.Portable.Controls;
using Prism.Behaviors;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuateLor.Portable.Views.Margin {
public partial class PayView: global::Xamarin.Forms.ContentView {
 private sealed partial class PayAmountCellTemplate {
 /// <summary>
 /// Each call returns a new frame, so every cell gets its own controls and bindings.
 /// </summary>
 internal object LoadDataTemplate ()
 {
  var frame = new Frame ();
  // A separate name scope keeps names registered inside this cell from clashing with other cells
  // or with the page.
  NameScope.SetNameScope (frame, new NameScope ());
  frame.Margin = new Thickness (2);
  frame.Padding = new Thickness (0, 0, 0, 0);
  frame.BorderColor = (Color)FindResource ("ColorFENNEVOLightGray");
  frame.CornerRadius = 0f;
  frame.HasShadow = false;
  frame.HorizontalOptions = LayoutOptions.FillAndExpand;
  frame.VerticalOptions = LayoutOptions.FillAndExpand;

  var layout = new StackLayout ();
  layout.HorizontalOptions = LayoutOptions.FillAndExpand;
  layout.VerticalOptions = LayoutOptions.FillAndExpand;

  var amountLabel = new Label ();
  amountLabel.FontSize = (double)FindResource ("FontSizeMedium");
  amountLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
  amountLabel.HorizontalTextAlignment = TextAlignment.End;
  // The label starts hidden and becomes visible only through the trigger below, when IsChoicePay
  // is false.
  amountLabel.IsVisible = false;
  amountLabel.MaxLines = 1;
  amountLabel.Style = (Style)FindResource ("FontLabelRegular");
  amountLabel.SetBinding (Label.TextProperty, new Binding ("StringAmount", BindingMode.OneWay, (IValueConverter)FindResource ("StringToMoney")));
  amountLabel.TextColor = (Color)FindResource ("ColorFENNEVOLightGray");
  amountLabel.VerticalOptions = LayoutOptions.FillAndExpand;
  amountLabel.VerticalTextAlignment = TextAlignment.Center;

  var notChosenTrigger = new DataTrigger (typeof (Label));
  notChosenTrigger.Binding = new Binding ("IsChoicePay");
  // Written as the string "False", like a XAML attribute, for comparison with the bound
  // IsChoicePay value.
  notChosenTrigger.Value = "False";
  notChosenTrigger.Setters.Add (new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
  amountLabel.Triggers.Add (notChosenTrigger);

  // Right margin differs by platform: 10 on iOS and 12 on Android.
  var labelMargin = new OnPlatform<Thickness> ();
  labelMargin.Platforms.Add (new On { Platform = new List<string> { "iOS" }, Value = new Thickness (0, 0, 10, 0) });
  labelMargin.Platforms.Add (new On { Platform = new List<string> { "Android" }, Value = new Thickness (0, 0, 12, 0) });
  amountLabel.Margin = labelMargin;
  layout.Children.Add (amountLabel);

  var quantityEntry = new CustemEntryQuantity ();
  quantityEntry.StyleId = "PayAmountEntry";
  quantityEntry.FontFamily = (string)FindResource ("FontFamilyRegular");
  quantityEntry.FontSize = 15;
  quantityEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
  quantityEntry.HorizontalTextAlignment = TextAlignment.End;
  // Visible exactly when IsChoicePay is true, so the entry and the label never show together.
  quantityEntry.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsChoicePay", BindingMode.OneWay));
  quantityEntry.Keyboard = Keyboard.Numeric;
  // TwoWay writes edited text back to StringAmount through the same converter that formats it.
  quantityEntry.SetBinding (Entry.TextProperty, new Binding ("StringAmount", BindingMode.TwoWay, (IValueConverter)FindResource ("StringToMoney")));
  quantityEntry.TextAlignmentEntry = CustomAlignmentEntry.Right;
  quantityEntry.TextColor = Color.Black;
  quantityEntry.VerticalOptions = LayoutOptions.CenterAndExpand;

  var entryMargin = new OnPlatform<Thickness> ();
  entryMargin.Platforms.Add (new On { Platform = new List<string> { "iOS" }, Value = new Thickness (0, 0, 15, 0) });
  entryMargin.Platforms.Add (new On { Platform = new List<string> { "Android" }, Value = new Thickness (0, 0, 10, 0) });
  quantityEntry.Margin = entryMargin;

  var unfocusedBehavior = new EventToCommandBehavior ();
  // The command is found on the page's binding context, not the cell's, by locating the element
  // named "Page" through the parents' name scopes.
  unfocusedBehavior.SetBinding (EventToCommandBehavior.CommandProperty, new Binding ("BindingContext.Pay.UnfocusedQttyCommand", source: FindReference ("Page")));
  // "." passes the cell's own item as the command parameter.
  unfocusedBehavior.SetBinding (EventToCommandBehavior.CommandParameterProperty, new Binding ("."));
  unfocusedBehavior.SetValue (EventToCommandBehavior.EventNameProperty, "Unfocused");
  quantityEntry.Behaviors.Add (unfocusedBehavior);
  layout.Children.Add (quantityEntry);

  frame.Content = layout;
  return frame;
 }

 /// <summary>
 /// The first parent whose Resources holds the key wins; otherwise application resources are tried,
 /// and null returns if neither has it.
 /// </summary>
 private object FindResource (string key)
 {
  foreach (var parent in parentValues)
  {
   if (parent is VisualElement element && element.Resources.TryGetValue (key, out var value))
    return value;
  }
  object appValue = null;
  Application.Current?.Resources?.TryGetValue (key, out appValue);
  return appValue;
 }

 /// <summary>
 /// Returns the first non-null match from the parents' name scopes, in order.
 /// </summary>
 private object FindReference (string name)
 {
  foreach (var parent in parentValues)
  {
   if (parent is BindableObject bindable)
   {
    var value = NameScope.GetNameScope (bindable)?.FindByName (name);
    if (value != null)
     return value;
   }
  }
  return null;
 }
 }
}
}
