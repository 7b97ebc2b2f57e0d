/*
 * Sets up the securities grid view. After the XAML loads, the constructor gives grid columns 0–5
 * and 7 their cell templates. It then subscribes to a password-error message that moves focus to
 * the password entry.
 */
using QuateLor.Portable.Helpers;
using Syncfusion.SfGridConverter.XForms;
using QuateLor.Portable.Services.Cache;
using Syncfusion.ListView.XForms;
using QuateLor.Portable.ViewModels.Margin;
using Xamarin.Forms;
using Syncfusion.XlsIO;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;

using Newtonsoft.Json.Serialization;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.MorSercurities
{
	public partial class MorSecuritiesView : ContentView
	{
		public MorSecuritiesView()
		{
			// This must run first, because DataGrid and PasswordEntry come from the XAML, so the
			// column assignments below depend on it.
			InitializeComponent();
			DataGrid.Columns[0].CellTemplate = CreateSelectTemplate();
			// Each DataTemplate factory runs once per created cell, so this lambda passes the view
			// itself to every column 1 cell.
			DataGrid.Columns[1].CellTemplate = new DataTemplate(() => LoadDataTemplate(new object[] { this }));
			DataGrid.Columns[2].CellTemplate = new DataTemplate(LoadDataTemplate0);
			DataGrid.Columns[3].CellTemplate = new DataTemplate(LoadDataTemplate1);
			DataGrid.Columns[4].CellTemplate = new DataTemplate(LoadDataTemplate);
			DataGrid.Columns[5].CellTemplate = new DataTemplate(LoadMorSecuritiesItemTemplate);
			DataGrid.Columns[7].CellTemplate = new DataTemplate(new MessageItemTemplate().LoadDataTemplate);
			// BeginInvokeOnMainThread keeps the Focus call on the UI thread, whichever thread
			// sends the message.
			MessagingCenter.Subscribe<App>(Application.Current, "MorSecuritiesPageViewModelErrorPassword",
				sender => Device.BeginInvokeOnMainThread(() => PasswordEntry.Focus()));
		}
	}
}
