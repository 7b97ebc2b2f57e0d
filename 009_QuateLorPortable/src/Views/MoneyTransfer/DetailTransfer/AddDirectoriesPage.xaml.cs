/*
 * Builds the page from compiled XAML, then moves focus from the DirectoryName entry to ItemBank
 * when that entry raises EntryCompleted.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Controls;

namespace QuateLor.Portable.Views.MoneyTransfer.DetailTransfer
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddDirectoriesPage : ContentPage
    {
        public AddDirectoriesPage()
        {
            InitializeComponent();

            // Subscribed after InitializeComponent, which creates DirectoryName.
            DirectoryName.EntryCompleted += DirectoryName_Completed;
        }

        private void DirectoryName_Completed(object sender, EventArgs e)
        {
            ItemBank.Focus();
        }
    }
}
