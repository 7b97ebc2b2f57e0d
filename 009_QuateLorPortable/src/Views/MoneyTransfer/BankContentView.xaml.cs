/*
 * Drives a bank-transfer form in Xamarin.Forms, moving focus through its entries in the fixed
 * order cashBank, accountNo, beneficiaryName, inputContent, tradingPassword and skipping any that
 * already hold text. RegisterMessage subscribes to app-wide messages that focus a named field or
 * hand off to the TransferPageViewModel, and UnRegisterMessage removes them, so the two calls
 * should be paired. Several paths cast BindingContext to TransferPageViewModel and fail with an
 * InvalidCastException if it is any other type.
 */
using QuateLor.Portable.ViewModels.MoneyTransfer;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MoneyTransfer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BankContentView : ContentView
    {
        /// <summary>
        /// Overwritten by every FocusTransfer message, including with null.
        /// </summary>
        private List<string> listDataEmpty;
        /// <summary>
        /// Hooks each entry's Completed event, raised when the user presses return, to the
        /// next-empty-field logic below.
        /// </summary>
        public BankContentView()
        {
            InitializeComponent();
            cashBank.Completed += CashBank_Completed;
            accountNo.Completed += AccountNo_Completed;
            beneficiaryName.Completed += BeneficiaryName_Completed;
            inputContent.Completed += InputContent_Completed;
        }

        /// <summary>
        /// Focus moves only if the password is still blank; otherwise it stays where it is.
        /// </summary>
        private void InputContent_Completed(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tradingPassword.Text))
            {
                tradingPassword.Focus();
            }
        }

        /// <summary>
        /// A blank AddrBank opens the bank page first, but the focus logic below still runs
        /// afterwards.
        /// </summary>
        private void BeneficiaryName_Completed(object sender, EventArgs e)
        {
            var viewmodel = (TransferPageViewModel)BindingContext;
            if (string.IsNullOrWhiteSpace(viewmodel.BankContent.AddrBank))
            {
                viewmodel.CallBankPage();
            }
            if (string.IsNullOrWhiteSpace(inputContent.Text))
            {
                inputContent.Focus();
            }
            else if (string.IsNullOrWhiteSpace(tradingPassword.Text))
            {
                tradingPassword.Focus();
            }

        }

        /// <summary>
        /// Picks the first blank field after this one, e.g. with the name filled and the
        /// description blank, focus goes to inputContent.
        /// </summary>
        private void AccountNo_Completed(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(beneficiaryName.Text))
            {
                beneficiaryName.Focus();
            }
            else if (string.IsNullOrWhiteSpace(inputContent.Text))
            {
                inputContent.Focus();
            }
            else if (string.IsNullOrWhiteSpace(tradingPassword.Text))
            {
                tradingPassword.Focus();
            }
        }

        /// <summary>
        /// A disabled account number ends the chain here, so no later field gets focus either.
        /// </summary>
        private void CashBank_Completed(object sender, EventArgs e)
        {
            if (!accountNo.IsEnabled)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(accountNo.Text))
            {
                accountNo.Focus();
            }
            else if (string.IsNullOrWhiteSpace(beneficiaryName.Text))
            {
                beneficiaryName.Focus();
            }
            else if (string.IsNullOrWhiteSpace(inputContent.Text))
            {
                inputContent.Focus();
            }
            else if (string.IsNullOrWhiteSpace(tradingPassword.Text))
            {
                tradingPassword.Focus();
            }
        }

        /// <summary>
        /// Each handler uses BeginInvokeOnMainThread so the focus changes run on the UI thread
        /// whatever thread sent the message.
        /// </summary>
        public void RegisterMessage()
        {
            MessagingCenter.Subscribe<App, List<string>>(Xamarin.Forms.Application.Current as App, "FocusTransfer", (sender, arg) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    listDataEmpty = arg;
                    // Only the first name in the list counts, e.g. ["AccountNo",
                    // "TradingPassword"] focuses only the account number; an empty list or an
                    // unmatched name does nothing.
                    if (arg != null && arg.Count > 0)
                    {
                        var value = arg[0];
                        switch (value)
                        {
                            case "CashBank":
                                cashBank.Focus();
                                break;
                            case "AccountNo":
                                // When the account number cannot be edited, the view model's
                                // NavigationDirectories is called instead.
                                if (accountNo.IsEnabled)
                                {
                                    accountNo.Focus();
                                }
                                else
                                {
                                    ((TransferPageViewModel)BindingContext).NavigationDirectories();
                                }
                                break;
                            case "BeneficiaryName":
                                beneficiaryName.Focus();
                                break;
                            case "TransferDescription":
                                inputContent.Focus();
                                break;
                            case "TradingPassword":
                                tradingPassword.Focus();
                                break;
                            // AddrBank has no entry in this view, so the bank page is opened
                            // through the view model.
                            case "AddrBank":
                                ((TransferPageViewModel)BindingContext).CallBankPage();
                                break;
                        }
                    }
                });
            });
            MessagingCenter.Subscribe<App>(Xamarin.Forms.Application.Current as App, "FocusPassword", (sender) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    tradingPassword.Focus();
                });
            });
            MessagingCenter.Subscribe<App>(Xamarin.Forms.Application.Current as App, "BeneficiaryNameFalse", (sender) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    beneficiaryName.Focus();
                });
            });
        }
        /// <summary>
        /// Sender type, sender and message names must match those used in RegisterMessage for each
        /// subscription to be removed.
        /// </summary>
        public void UnRegisterMessage()
        {
            MessagingCenter.Unsubscribe<App, List<string>>(Xamarin.Forms.Application.Current as App, "FocusTransfer");
            MessagingCenter.Unsubscribe<App>(Xamarin.Forms.Application.Current as App, "FocusPassword");
            MessagingCenter.Unsubscribe<App>(Xamarin.Forms.Application.Current as App, "BeneficiaryNameFalse");
        }

        /// <summary>
        /// Drops focus from cashBank, and with it the keyboard, if it currently has focus.
        /// </summary>
        private void SelectDirectories(object sender, EventArgs e)
        {
            if (cashBank.IsFocused)
            {
                cashBank.Unfocus();
            }
        }

        private async void inputContent_Focused(object sender, FocusEventArgs e)
        {
            // Android scrolls to the layout's own Y offset, other platforms to a fixed 30.
            await Scroll.ScrollToAsync(0, Device.RuntimePlatform == Device.Android ? ContentLayout.Y : 30, true);
        }

        private async void inputContent_Unfocused(object sender, FocusEventArgs e)
        {
            // Uses the negated offsets, -ContentLayout.Y on Android and -1 elsewhere.
            await Scroll.ScrollToAsync(0, Device.RuntimePlatform == Device.Android ? (-1 * ContentLayout.Y) : -1, true);
        }
    }
}
