/*
 * Builds the cell for the order book grid's view-detail column: a white stack layout holding a
 * centred, translated label. Tapping the cell runs a navigation command reached through the grid's
 * binding context and passes the row's data item. Each markup extension is resolved through a
 * service provider whose parent chain starts at the current element and layout, so names and
 * resources resolve as they would from markup.
 */
using System;
using System.Net.WebSockets;
using System.Timers;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.ConditionalOrder;
using Prism;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Syncfusion.Data;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;
namespace QuateLor.Portable.Views.ConditionalOrder
{
	public partial class ConditionalOrderBookView : ContentView
	{
		private sealed partial class ViewDetailTemplate
		{
			internal object LoadDataTemplate()
			{
				var layout = new StackLayout();
				var nameScope = new NameScope();
				// The name scope is attached before the DataGrid reference below is resolved,
				// because that lookup searches this scope and the parent chain.
				NameScope.SetNameScope(layout, nameScope);
				layout.Margin = new Thickness(1);
				layout.Padding = new Thickness(2, 1, 2, 1);
				layout.BackgroundColor = Color.White;
				layout.HorizontalOptions = LayoutOptions.FillAndExpand;
				layout.VerticalOptions = LayoutOptions.FillAndExpand;

				var tap = new TapGestureRecognizer();
				object dataGrid = new ReferenceExtension { Name = "DataGrid" }
					.ProvideValue(CreateServiceProvider(TapGestureRecognizer.CommandProperty, nameScope, tap, layout));
				// The source is the grid element, so the path starts at the grid's BindingContext
				// instead of the row item.
				tap.SetBinding(TapGestureRecognizer.CommandProperty,
					new Xamarin.Forms.Binding("BindingContext.StoplossOrderHistoryVM.NavigationRightDetailCommand", source: dataGrid));
				// The "." path passes the row's whole binding context as the command parameter.
				tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Xamarin.Forms.Binding("."));
				layout.GestureRecognizers.Add(tap);

				var label = new Label();
				label.FontFamily = (string)new StaticResourceExtension { Key = "FontFamilyRegular" }
					.ProvideValue(CreateServiceProvider(Label.FontFamilyProperty, nameScope, label, layout));
				label.FontSize = (double)new StaticResourceExtension { Key = "FontSizeCategory" }
					.ProvideValue(CreateServiceProvider(Label.FontSizeProperty, nameScope, label, layout));
				label.HorizontalOptions = LayoutOptions.CenterAndExpand;
				label.Text = (string)((IMarkupExtension)new TranslateExtension { Text = "VIEW" })
					.ProvideValue(CreateServiceProvider(Label.TextProperty, nameScope, label, layout));
				label.TextColor = new Color(0.019607843831181526, 0.23137255012989044, 0.5137255191802979, 1);
				label.VerticalOptions = LayoutOptions.CenterAndExpand;
				layout.Children.Add(label);

				return layout;
			}

			private XamlServiceProvider CreateServiceProvider(object targetProperty, INameScope nameScope, params object[] parents)
			{
				// Given parents come first and stored parentValues after, so lookups run from the
				// innermost element outward.
				var allParents = new object[parents.Length + parentValues.Length];
				Array.Copy(parents, 0, allParents, 0, parents.Length);
				Array.Copy(parentValues, 0, allParents, parents.Length, parentValues.Length);
				var valueTarget = new SimpleValueTargetProvider(allParents, targetProperty, nameScope);
				var serviceProvider = new XamlServiceProvider();
				// One provider serves both services, so target and reference lookups share the
				// same parent chain.
				serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
				serviceProvider.Add(typeof(IReferenceProvider), valueTarget);
				return serviceProvider;
			}
		}
	}
}
