/*
 * Login page that checks a 16-character user code and a password, then authenticates online or
 * falls back to offline access using locally stored data. OnLogon validates the input, shows the
 * loading indicator, and clears this user's cached keys when the stored app version differs.
 * Online, it authenticates, stores the code and a password hash, retrieves data, clears web
 * cookies, registers notifications, sends engagement events and switches to MasterPage; on failure
 * or with no connection it calls GoOffline. ShowAlert and the popup button share a semaphore that
 * starts at zero, so an awaited alert resumes only after "ok" is pressed. The overlay, indicator
 * and popup are built in the constructor and stacked over the XAML layout.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RentaZa.Backend.StaticVariables;
using RentaZa.Backend;
using RentaZa.Utility;
using XLabs.Ioc;
using XLabs.Platform;
using XLabs.Platform.Services;
using System.Threading.Tasks;
using Android.Webkit;
using System.IO;
using RentaZa.AllView;
using System.Threading;
using System.Collections.Generic;
using RentaZa.MasterDetail;
using ImageCircle.Forms.Plugin.Abstractions;
using RentaZa.PCL.CustomControls;
using Microsoft.Azure.Engagement.Xamarin;
using Android.OS;
using Newtonsoft.Json;

namespace RentaZa.SSO
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class Logon : ContentPage
	{
        /// <summary>
        /// The count starts at zero, so ShowAlert's WaitAsync suspends until PopUpButton's Clicked
        /// handler calls Release, which makes the alert awaitable.
        /// </summary>
        SemaphoreSlim semaphore = new SemaphoreSlim(0);

        /// <summary>
        /// Set from the constructor; when true, OnAppearing switches straight to MasterPage without
        /// asking for credentials.
        /// </summary>
        bool isTokenValid;

        public ContentView LoadingOverlay;
        public ContentView PopUp;
        public Image PopUpTitle;
        public LabelPlus PopUpText;
        public ButtonPlus PopUpButton;
        ActivityIndicatorView act;

		/// <summary>
		/// tokenValid defaults to false, which is how GoOffline rebuilds this page after a failed
		/// offline attempt.
		/// </summary>
		public Logon (bool tokenValid = false)
		{
            isTokenValid = tokenValid;

			InitializeComponent ();
            var tapGestureRecognizer = new TapGestureRecognizer();
            // Toggles masking and swaps the icon and label to describe the next tap: masked shows
            // "eye" with "mostra password", unmasked shows "asterisks" with "nascondi password".
            tapGestureRecognizer.Tapped += (object sender, EventArgs e) =>
                                                {
                                                    Password.IsPassword = !Password.IsPassword;

                                                    Password.Keyboard = Keyboard.Create(KeyboardFlags.None);

                                                    if (Password.IsPassword)
                                                    {
                                                        ChangePwdImg.Source = "eye";
                                                        ChangePwdLabel.Text = "mostra password";
                                                    }
                                                    else
                                                    {
                                                        ChangePwdImg.Source = "asterisks";
                                                        ChangePwdLabel.Text = "nascondi password";
                                                    }
                                                };
            GestureManager.AddGesture(MostraPassword, tapGestureRecognizer);

            var tapGestureRecognizer2 = new TapGestureRecognizer();
            tapGestureRecognizer2.Tapped += (object sender, EventArgs e) => 
            {
                var page = new CambioPasswordPage();

                Application.Current.MainPage.Navigation.PushModalAsync(page);
            };
            GestureManager.AddGesture(pwdDimenticata, tapGestureRecognizer2);

            var tapGestureRecognizer4 = new TapGestureRecognizer();
            tapGestureRecognizer4.Tapped += async (object sender, EventArgs e) =>
                                                    {
                                                        await ShowAlert("Informazioni", HelpManager.HELP["iLogon"], "ok");
                                                    };
            GestureManager.AddGesture(pwdHelp, tapGestureRecognizer4);

            // Uppercasing an already uppercase string gives the same text, so setting Text inside
            // its own handler settles after one extra pass.
            Name.TextChanged += (object sender, TextChangedEventArgs e) => 
                {
                        Name.Text = Name.Text.ToUpper();
                };

            // The indicator covers the whole layout and starts hidden. ShowLoading fills in its
            // text and shows it, and OnLogon passes this same instance to RetrieveData.
            act = new ActivityIndicatorView();
            act.Text = "Caricamento dei dati in corso..";
            act.Progress = 0.2;
            act.IsVisible = false;

            MainRelativeLayout.Children.Add(act,
                Constraint.RelativeToParent((p) => { return 0; }), 
                Constraint.RelativeToParent((p) => { return 0; }), 
                Constraint.RelativeToParent((p) => { return p.Width; }), 
                Constraint.RelativeToParent((p) => { return p.Height; })
            );

            // Semi-transparent black layer with alpha BB. ShowAlert and CloseAlert show and hide
            // it together with PopUp.
            LoadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromHex("BB000000"),
                IsVisible = false
            };

            MainRelativeLayout.Children.Add(LoadingOverlay,
                Constraint.RelativeToParent((p) => { return 0; }),
                Constraint.RelativeToParent((p) => { return 0; }),
                Constraint.RelativeToParent((p) => { return p.Width; }),
                Constraint.RelativeToParent((p) => { return p.Height; })
            );

            PopUpTitle = new Image
            {
                Source="helpPasswordWhite.png",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 40,
                Margin = new Thickness(15, 15, 15, 5)
            };

            PopUpText = new LabelPlus{
                Text = string.Empty,
                FontSize = 18,
                TextColor = Color.White,
                FontFile = "HelveticaNeue.ttf",
                FontName = "HelveticaNeue",
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                Margin=15,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.Center
            };

            PopUpButton = new ButtonPlus 
            {
                Text = "ok",
                FontSize = 20,
                TextColor=Color.White,
                BackgroundColor=Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End
            };

            // A white outer view with a 3-unit margin around a blue panel draws a thin white
            // border. The layout below insets it by 10 on each side (x = 10, width = parent width
            // - 20).
            PopUp = new ContentView{
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.FromHex("FFFFFF"),
                IsVisible=false,
                Content = new ContentView{
                    Margin=3,
                    BackgroundColor = Color.FromHex("196896"),
                    VerticalOptions=LayoutOptions.FillAndExpand,
                    Content = new StackLayout{
                        Children = {
                            PopUpTitle,
                            PopUpText,
                            PopUpButton
                        }
                    }
                }
            };
            // Hides the popup first, then releases the semaphore so the awaiting ShowAlert caller
            // continues.
            PopUpButton.Clicked += (sender, e) => {
                CloseAlert();
                semaphore.Release();
            };

            MainRelativeLayout.Children.Add(PopUp,
                Constraint.RelativeToParent((p) => { return 10; }),
                Constraint.RelativeToParent((p) => { return 0; }),
                Constraint.RelativeToParent((p) => { return p.Width-20; }),
                Constraint.RelativeToParent((p) => { return p.Height; })
            );
		}

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        /// <summary>
        /// Runs on each appearance. If the token was valid it skips login; otherwise it prefills
        /// Name with the last successful code, which is stored under the "allusers" scope.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (isTokenValid)
            {
                SwitchMainPage.Switch(new MasterPage());
            }
            else if (Store.ContainsKey("previousCF","allusers"))
            {
                var previousCF = Store.Get<string>("previousCF", "allusers");
                Name.Text = previousCF;
            }

            versione.Text = "vers. "+Constants.Versione;

            // The flag is stored under "allusers", so the first-logon help appears once per device
            // rather than once per user.
            if(! Store.ContainsKey("FirstLogonShown", "allusers") || ! Store.Get<bool>("FirstLogonShown", "allusers"))
            {
                // This call is not awaited, so the flag is set at once while the popup still waits
                // for "ok".
                ShowAlert("Informazioni", HelpManager.HELP["FirstLogon"], "ok");
                Store.Set<bool>("FirstLogonShown", true, "allusers");
            }
        }

        /// <summary>
        /// Returns silently if either field is null. Spaces are removed and the code is uppercased
        /// before the length check, e.g. "abcd efgh ijkl mnop" becomes "ABCDEFGHIJKLMNOP", which
        /// has 16 characters and passes.
        /// </summary>
        async void OnLogon(object sender, EventArgs e)
		{
            if (Name.Text == null || Password.Text == null)
                return;

			var username = Name.Text.Replace(" ","");
            var pwd = Password.Text;

            if (username != null)
                username = username.ToUpper();

            if (username.Length != 16)
            {
                await ShowAlert("Informazioni", HelpManager.HELP["CFError"], "ok");
                return;
            }

			// Any non-empty password passes here; only an empty one is rejected.
			if (pwd.Length < 1)
			{
				await ShowAlert ("Informazioni", HelpManager.HELP ["PWDError"], "ok");
				return;
			}

			var act = (await ShowLoading(username));

            // If APP_VERSION (stored under the empty scope) is missing or differs from the current
            // version, this user's cached keys are deleted and the new version is saved. Deleting
            // "FirstDownload" makes the first-download branch below run again for this user.
            if ( Store.ContainsKey ("APP_VERSION", "") == false || Store.Get<string>("APP_VERSION", "") != Constants.Versione) 
            {
                if (Store.ContainsKey("RVE18", username))
                    Store.Delete("RVE18", username);

                if (Store.ContainsKey("ITI67", username))
                    Store.Delete("ITI67", username);

                if (Store.ContainsKey("ITI67_Date", username))
                    Store.Delete("ITI67_Date", username);

                if (Store.ContainsKey("FirstDownload", username))
                    Store.Delete("FirstDownload", username);

                Store.Set("APP_VERSION", Constants.Versione, "");
            }

			// With no connection, access depends on the cached password hash checked in GoOffline.
			if (Reachability.InternetConnectionStatus() == NetworkStatus.NotReachable)
            {
                GoOffline(username, pwd);
			}
			else
			{
                try
                {
                    var mex = await BackendManager.RVE1_PhysicianAuthentication(username, pwd, username, username);

                    // Success needs both a non-null response and a non-empty token for this user.
                    if (mex != null && BackendManager.GetToken(username) != null && BackendManager.GetToken(username)!="")
                    {
                        Store.Set<string>("previousCF", username, "allusers");
                        // Only a hash of the password is kept, scoped to the user; GoOffline
                        // compares it with the hash of the typed password.
                        Store.Set<string>("pwd", CryptUtility.ComputeHash(pwd), username);
                        var tok=BackendManager.GetToken(username);

                        ((App)Application.Current).CurrentCF = username;

                        // If this retrieval returns false, the user is sent to GoOffline instead
                        // of MasterPage.
                        var updateRes = await BackendManager.RetrieveData(username, tok, act,false);
                        if (updateRes)
                        {
                            Store.Set<string>("LastUpdate", DateTime.Now.ToString(), username);
                            // API level 21 and later use RemoveAllCookies; older levels wrap
                            // RemoveAllCookie in a CookieSyncManager StartSync/StopSync pair.
                            if (((int)Android.OS.Build.VERSION.SdkInt) >= 21)
                                CookieManager.Instance.RemoveAllCookies(null);
                            else
                            {
                                var cookieSyncManager = CookieSyncManager.CreateInstance(Xamarin.Forms.Forms.Context);
                                cookieSyncManager.StartSync();

                                CookieManager cookieManager = CookieManager.Instance;
                                cookieManager.RemoveAllCookie();

                                cookieSyncManager.StopSync();
                            }
                            var MPI = Store.Get<string>("patientMPI",username);
                            // Errors from notification registration and engagement telemetry are
                            // caught and ignored, so they never block the switch to MasterPage.
                            try
                            {
                                var notificationRet = await BackendManager.RegisterNotifications(username, MPI, ((App)Application.Current).deviceType);

                                if (notificationRet)
                                {
                                    ((App)Application.Current).NotificationsRegisterFunc();
                                }

                                var properties = AppInfoUtil.Get(((App)Application.Current).CurrentCF);

                                EngagementAgent.SendAppInfo(properties);

                                EngagementAgent.SendEvent("Logon", properties);
                            }
                            catch(Exception)
                            {
                            }
                            await SwitchMainPage.Switch(new MasterPage());
                            // On the first download for this user, or after a version reset,
                            // document references are fetched from Constants.FIRST_DATE and
                            // FirstDownload is recorded. Otherwise RetrieveData runs again with
                            // true. Both branches send "Refresh" so subscribers reload.
                            if (Store.ContainsKey("FirstDownload", username) == false)
                            {
                                await BackendManager.ITI67_GetDocumentReference(MPI,username,Constants.FIRST_DATE);
                                Store.Set<string>("FirstDownload", "1", username);
                                MessagingCenter.Send("", "Refresh");
                            }
                            else
                            {
                                await BackendManager.RetrieveData(username, tok, act,true);
                                MessagingCenter.Send("", "Refresh");
                            }
                        }
                        else
                        {
                            GoOffline(username, pwd);
                        }
                    }
                    else
                    {
                        // Authentication was rejected: hide the indicator and stay on this page.
                        await ShowAlert("Informazioni", HelpManager.HELP["ErroreAutenticazione"], "ok");
                        act.IsVisible = false;
                    }
                }
                catch(Exception ex)
                {
                    // Any exception in the online path, including during retrieval or page
                    // switching, shows the network message and then tries offline access.
                    await ShowAlert("Informazioni", HelpManager.HELP["NoNetwork"], "ok");
                    GoOffline(username, pwd);
                }
			}
		}

		/// <summary>
		/// Picks the messages by whether "ITI67_Date" exists for this code, then shows and returns
		/// the page's shared indicator.
		/// </summary>
		async Task<ActivityIndicatorView> ShowLoading(string cf)
		{
            if (Store.ContainsKey("ITI67_Date", cf))
            {
                act.Text = HelpManager.HELP["logon1"];
                act.Description = "";
            }
            else
            {
                act.Text = HelpManager.HELP["logon2"];
                act.Description = HelpManager.HELP["logon3"];
            }

            act.IsVisible = true;
            return act;
		}

        /// <summary>
        /// Rewinds to position 0 and repeats Read until Length bytes are copied, because a single
        /// Read may return fewer. The stream must be seekable with a known length.
        /// </summary>
        public static byte[] ToByteArray(Stream stream)
        {
            stream.Position = 0;
            byte[] buffer = new byte[stream.Length];
            for (int totalBytesCopied = 0; totalBytesCopied < stream.Length; )
                totalBytesCopied += stream.Read(buffer, totalBytesCopied, Convert.ToInt32(stream.Length) - totalBytesCopied);
            return buffer;
        }
            
        /// <summary>
        /// Pops every modal page; returning false lets the platform carry on with its default back
        /// handling.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            while (Application.Current.MainPage.Navigation.ModalStack.Count > 0)
                Application.Current.MainPage.Navigation.PopModalAsync();
            return false;
        }

        /// <summary>
        /// Offline access needs three things: a stored hash for the user, a match with the hash of
        /// the typed password, and a "medicoCRM" entry. On success the user becomes current,
        /// MasterPage is shown and the menu is flagged offline.
        /// </summary>
        async void GoOffline(string username,string pwd)
        {
            if (Store.ContainsKey("pwd", username) 
                && Store.Get<string>("pwd", username) == CryptUtility.ComputeHash(pwd) 
                && Store.ContainsKey("medicoCRM", username) 
                )
            {
                ((App)Application.Current).CurrentCF = username;

                await SwitchMainPage.Switch(new MasterPage());
                ((App)Application.Current).menuView.SetOffline(true);
            }
            else
            {
                // Otherwise the message is shown and the page is replaced by a fresh Logon, so the
                // fields start empty apart from the prefilled code.
                await ShowAlert("Informazioni", HelpManager.HELP["NoNetwork"], "ok");
                await SwitchMainPage.Switch(new Logon());
            }
        }

		/// <summary>
		/// Sets the text and button label, shows the popup over the overlay, then awaits the
		/// semaphore. Awaiting callers pause until "ok" is pressed.
		/// </summary>
		public async Task ShowAlert(string title, string text, string buttonText)
		{
			    PopUpText.Text = text;
				PopUpButton.Text = buttonText;
				PopUp.IsVisible = true;
				LoadingOverlay.IsVisible = true;
                PopUp.VerticalOptions=LayoutOptions.Center;
                PopUp.Content.VerticalOptions=LayoutOptions.FillAndExpand;
                
                await semaphore.WaitAsync();
		}
            
        /// <summary>
        /// Only hides the views; the semaphore is released by the button handler, not here.
        /// </summary>
        public void CloseAlert()
        {
            PopUp.IsVisible = false;
            LoadingOverlay.IsVisible = false;
        }
	}
}
