/*
 * Sets up an index detail page: after the XAML loads, it shares one horizontal-lines grid style
 * across three data grids and listens for rotate-screen messages to cap the tab view's height at
 * the main page's height. When the page disappears it may raise OnShowQuoteClicked, then calls
 * Destroy on its view model.
 */
using System;

using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfDataGrid;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuateLor.Portable.Persistences;
using QuateLor.Portable.Framework;
using FFImageLoading.Forms;
using QuateLor.Portable.ViewModels;

namespace QuateLor.Portable.Views.Indexes
{
    public partial class IndexDetailPage : ContentPage
    {
        //----------------------------------------
        // EVENT
        //----------------------------------------
        public event EventHandler OnShowQuoteClicked;

        //----------------------------------------
        // PROPERTIES
        //----------------------------------------
        public IndexDetailPageViewModel ViewModel { get; }

       
        //----------------------------------------
        // CONSTRUCTOR
        //----------------------------------------
        public IndexDetailPage()
        {
            // Must run first so the named grids and TabView referenced below are populated.
            InitializeComponent();

            //============
            // CONFIG
            //============
            ViewModel = BindingContext as IndexDetailPageViewModel;

            // One style instance is shared by all three grids, so each shows only horizontal grid
            // lines.
            GridStyle gridStyle = new GridStyle();
            DataGridUp.GridStyle = gridStyle;
            DataGridDown.GridStyle = gridStyle;
            DataGridMost.GridStyle = gridStyle;


            AddCustomControll();

            // Only messages sent with a string sender and string argument under "RotateScreen"
            // reach this handler; exceptions are logged rather than passed back to the sender.
            MessagingCenter.Subscribe<string, string>("System", "RotateScreen", (sender, action) =>
            {
                try
                {
                    // Any action other than "prepare" goes to RotateScreen, which sets the same
                    // height.
                    if (action == "prepare")
                    {
                        

                        if (TabView != null)
                        TabView.MaxHeightRequest = Application.Current.MainPage.Height;
                                               

                    }
                    else RotateScreen();
                }
                catch (Exception ex) { LogHelpers.Write(GetType(), ex); }
            });
        }


        //----------------------------------------
        // METHOD
        //----------------------------------------
      

        void RotateScreen()
        {
         
            if (TabView != null)
                TabView.MaxHeightRequest =  Application.Current.MainPage.Height;



        }




        //----------------------------------------
        // CUSTOM METHOD
        //----------------------------------------
        private void AddCustomControll()
        {
        
         }

        public class GridStyle : DataGridStyle
        {
            public override GridLinesVisibility GetGridLinesVisibility()
            {
                return GridLinesVisibility.Horizontal;
            }
        }

        //----------------------------------------
        // EVENT HANDLER
        //----------------------------------------
        protected override void OnDisappearing()
        {
            // Fires only when App.ISFORE() returns false and the global setting is on, before base
            // teardown runs.
            if (!App.ISFORE() && GlobalSetting.Instance.IsShowModelWhenAlarmComes)
            {
                OnShowQuoteClicked?.Invoke(this,EventArgs.Empty);
            }

            base.OnDisappearing();

            if (ViewModel != null)
            {
                // ViewModel is null when the binding context was not an IndexDetailPageViewModel
                // at construction, because the as cast yields null.
                ViewModel.Destroy();
            }
        }
    }
}
