/*
 * Builds a page shell with an offline banner, a top bar, a swappable body area and a slide-in side
 * menu, plus a loading overlay and a pop-up dialog, all placed in one relative layout. The
 * constructor creates every view and adds them to that layout in drawing order, so later children
 * (scrim, menu, overlay, pop-up) cover the body. Menu rows are appended with AddMenuItem, and
 * tapping one runs Tap_Tapped, which creates the target view, hands it to a callback, puts it in
 * the body and then toggles the panel through AnimatePanel. AnimatePanel, the gesture handlers and
 * the menu's X constraint all share _panelShowing, _panelMoving and _panelWidth. ShowAlert,
 * ShowAction and CloseAlert reuse the loading overlay as the dimming behind the pop-up.
 */
using System;

using Xamarin.Forms;
using RentaZa.PCL.CustomControls;
using ImageCircle.Forms.Plugin.Abstractions;
using RentaZa.Utility;
using RentaZa.Backend;

namespace RentaZa.MasterDetail
{
    /// <summary>
    /// Every building-block view is a public field assigned in the constructor, so code outside the
    /// class can restyle or replace parts of the shell once it has been constructed.
    /// </summary>
    public class MasterDetailView : ContentView
    {
        public RelativeLayout MainRelativeLayout;
        public StackLayout MainStackLayout;

        /// <summary>
        /// Hidden until SetOffline(true); it is the first child of MainStackLayout, so showing it
        /// pushes the top bar and body down rather than covering them.
        /// </summary>
        public ContentView Offline;

        public StackLayout TopAreaStackLayout;
        public ContentView BodyAreaContentView;
        public StackLayout MenuAreaStackLayoutTop;
        public ScrollView MenuAreaScrollView;
        public StackLayout MenuAreaStackLayout;
        /// <summary>
        /// Translucent scrim behind the open menu: it is visible only while the panel is open, and
        /// a tap on it closes the panel.
        /// </summary>
        public StackLayout MenuAreaBackground;

        public Image MenuButtonImage;
        public Image HelpButtonImage;
        /// <summary>
        /// Kept in fields so AnimatePanel can assign them to the images again each time the panel
        /// opens.
        /// </summary>
        public ImageSource selfieSource;
        public ImageSource selfieSourceMenu;

        public CircleImage Selfie;
        public CircleImage SelfieMenu;

        public LabelPlus MenuLabel;
        public LabelPlus MenuLabel2;
        public LabelPlus NomeUtente;
        public LabelPlus CognomeUtente;

        public BoxView TopLine;

        private PanGestureRecognizer swipe;

        /// <summary>
        /// True while the menu is on screen; flipped at the very start of AnimatePanel and read by
        /// the menu's X constraint and by the swipe, scrim and body-focus handlers.
        /// </summary>
        private bool _panelShowing = false;
        public bool PanelShowing { get { return _panelShowing; } }

        /// <summary>
        /// Set by the swipe handler just before it starts a slide and cleared when AnimatePanel
        /// finishes, so a single drag that keeps firing PanUpdated starts at most one slide.
        /// </summary>
        private bool _panelMoving = false;
        /// <summary>
        /// -1 means not measured yet; the first layout of the menu sets it to four fifths of the
        /// parent width and it is never recomputed, e.g. a parent 400 wide gives 320 for the life
        /// of this view.
        /// </summary>
        private double _panelWidth = -1;

        private LabelPlus loadingMessage;
        /// <summary>
        /// Shared by ShowLoading and the pop-up methods, so whichever hides it also removes the
        /// dimming for the other.
        /// </summary>
        public ContentView LoadingOverlay;

        // POPUP
        public ContentView PopUp;
        public Image PopUpTitle;
        public LabelPlus PopUpText;
        public ButtonPlus PopUpButton;
        public ButtonPlus PopUpButton2;

        /// <summary>
        /// Remembers the delegate attached to PopUpButton2 so ShowAction can detach it before
        /// attaching the next one.
        /// </summary>
        private EventHandler popUpButton2Handler;

        public MasterDetailView()
        {
            Selfie = new CircleImage
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 80,
                Aspect = Aspect.AspectFill,
                HeightRequest = 80,
                BorderColor = Color.FromHex("#196896"),
                BorderThickness = 3
            };

            SelfieMenu = new CircleImage
            {
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 80,
                Margin = 0,
                Aspect = Aspect.AspectFill,
                HeightRequest = 80,
                BorderColor = Color.FromHex("#196896"),
                BorderThickness = 3
            };

            // The stored orientation for the current user is turned into a rotation and applied to
            // both selfie images below.
            var orientation = BackendManager.GetSelfieOrientation(((App)Application.Current).CurrentCF);

            var imageBytes = BackendManager.GetSelfie(((App)Application.Current).CurrentCF);
            if (imageBytes != null)
            {
                // Each time the source is opened it gets a new stream over the stored bytes, so the
                // image can be loaded again.
                selfieSource = ImageSource.FromStream(() => new System.IO.MemoryStream(imageBytes.ToArray()));
            }
            else
            {
                // When no stored bytes exist, the string converts implicitly to a file image
                // source for a bundled picture.
                selfieSource = "selfie.png";
            }

            var imageBytesMenu = BackendManager.GetSelfie(((App)Application.Current).CurrentCF);
            if (imageBytesMenu != null)
            {
                selfieSourceMenu = ImageSource.FromStream(() => new System.IO.MemoryStream(imageBytesMenu.ToArray()));
            }
            else
            {
                selfieSourceMenu = "selfie.png";
            }

            Selfie.Source = selfieSource;
            SelfieMenu.Source = selfieSourceMenu;
            Selfie.Rotation = ImageOrientation.GetRotation(orientation);
            SelfieMenu.Rotation = ImageOrientation.GetRotation(orientation);

            // The top-bar selfie opens the image-change view with animateMenu false, so the panel
            // is not toggled; the callback passes the new view to the main page's
            // ActionImpostazioni before it is shown.
            Selfie.GestureRecognizers.Add(new TapGestureRecognizer(async (s, e) =>
            {
                Tap_Tapped((View)s, typeof(AllView.CambioImmagineView), new Action<ContentView>((contentView) => {
                    ((MasterPage)Application.Current.MainPage).ActionImpostazioni(this, contentView);
                }), false);
            }));

            // The menu copy of the selfie passes true, so the panel toggles (closes) after the
            // body has been switched.
            SelfieMenu.GestureRecognizers.Add(new TapGestureRecognizer(async (s, e) =>
            {
                Tap_Tapped((View)s, typeof(AllView.CambioImmagineView), new Action<ContentView>((contentView) => {
                    ((MasterPage)Application.Current.MainPage).ActionImpostazioni(this, contentView);
                }), true);
            }));

            MenuButtonImage = new Image
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Source = "hamb.png",
                WidthRequest = 40,
                HeightRequest = 40,
                Aspect = Aspect.AspectFit
            };


            HelpButtonImage = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                Source = "help.png",
                WidthRequest = 30,
                HeightRequest = 30,
                Aspect = Aspect.AspectFit
            };



            this.MenuLabel = new LabelPlus
            {
                Text = "",
                TextColor = Color.FromHex("196A97"),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontSize = 20,
                FontFile = "HelveticaNeue-Bold.ttf",
                FontName = "HelveticaNeue-Bold"
            };


            // Starts hidden and empty; it sits under MenuLabel in the centered column of the top
            // bar.
            this.MenuLabel2 = new LabelPlus
            {
                Text = "",
                TextColor = Color.FromHex("196A97"),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = 0,
                FontSize = 20,
                FontFile = "HelveticaNeue-Bold.ttf",
                FontName = "HelveticaNeue-Bold",
                IsVisible = false
            };

            // The hamburger toggles the panel in both directions, with no _panelMoving guard.
            var menuTap = new TapGestureRecognizer();
            menuTap.Tapped += (s, e) => {
                AnimatePanel();
            };

            TopLine = new BoxView()
            {
                Color = Color.FromHex("#196896"),
                HeightRequest = 3,
            };


            MenuButtonImage.GestureRecognizers.Add(menuTap);

            // Top bar: hamburger on the left, selfie and the two labels in a centered column, help
            // icon on the right, with the 3-high TopLine under the row.
            TopAreaStackLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromHex("FFFFFF"),
                Spacing = 0,

                Children = {
                    new StackLayout { VerticalOptions = LayoutOptions.Fill, Orientation = StackOrientation.Horizontal,
                        HorizontalOptions = LayoutOptions.FillAndExpand, Padding = 6,
                        Children = {
                            MenuButtonImage ,
                            new StackLayout{HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Children = {
                                Selfie,
                                MenuLabel,
                                MenuLabel2
                            }},
                            HelpButtonImage
                        }
                    },
                    TopLine
                }
            };

            BodyAreaContentView = new ContentView
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };


            // Focus on the body only ever closes the menu; with the panel hidden nothing happens.
            BodyAreaContentView.Focused += (sender, e) =>
            {
                if (_panelShowing)
                {
                    AnimatePanel();
                }
            };

            // Receives the rows from AddMenuItem; it is wrapped in a scroll view so a long menu
            // scrolls while the header above it stays put.
            MenuAreaStackLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                Padding = 0,
                Spacing = 0,
                Margin = 0,
            };

            MenuAreaScrollView = new ScrollView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                Content = MenuAreaStackLayout,
                Padding = 0,
                Margin = 0
            };

            NomeUtente = new LabelPlus
            {
                Text = "Mario",
                TextColor = Color.FromHex("196A97"),
                FontSize = 20,
                HorizontalOptions = LayoutOptions.Center,
                FontFile = "HelveticaNeue-Bold.ttf",
                FontName = "HelveticaNeue-Bold"
            };

            CognomeUtente = new LabelPlus
            {
                Text = "Rossi",
                TextColor = Color.FromHex("196A97"),
                FontSize = 20,
                HorizontalOptions = LayoutOptions.Center,
                FontFile = "HelveticaNeue-Bold.ttf",
                FontName = "HelveticaNeue-Bold"
            };

            // The sliding panel: a white header with the menu selfie and the two name labels
            // separated by bars, then the scrolling item list; this whole stack is what
            // AnimatePanel moves.
            MenuAreaStackLayoutTop = new StackLayout
            {
                Children = {
                    new StackLayout {
                        HorizontalOptions = LayoutOptions.Fill,
                        BackgroundColor = Color.FromHex("FFFFFF"),
                        Children = {
                            new ContentView { Content = SelfieMenu, Padding = new Thickness (10, 10, 10, 0) },
                            NomeUtente,
                            new BoxView {
                                Color = Color.FromHex("196A97"),
                                WidthRequest = 50,
                                HeightRequest = 3,
                                Margin = new Thickness ( 40,  0,  40, 0 )//define the BoxView's color
                            },
                            CognomeUtente,
                            new BoxView { Color = Color.FromHex("196A97"), WidthRequest = 100, HeightRequest = 3, Margin = 0 }//define the BoxView's color
                        }
                    },
                    MenuAreaScrollView
                },
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = 0,
                Margin = 0,
                Spacing = 0
            };

            MenuAreaBackground = new StackLayout
            {
                BackgroundColor = Color.FromRgba(100, 100, 100, 100),
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };

            // Children are added in drawing order: main stack, scrim, menu panel, loading overlay,
            // pop-up, so each one is drawn over the ones before it.
            MainRelativeLayout = new RelativeLayout();

            this.Offline = new ContentView
            {
                Content = new LabelPlus
                {
                    Text = "attenzione non sei connesso alla rete.\nI tuoi dati potrebbero non essere aggiornati",
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    TextColor = Color.FromHex("FFFFFF"),
                    FontFile = "HelveticaNeue.ttf",
                    FontName = "HelveticaNeue"
                },
                BackgroundColor = Color.FromHex("196A97"),
                Padding = new Thickness(0, 5, 0, 5),
                IsVisible = false
            };

            // Offline banner, top bar and body stacked top to bottom with no spacing.
            MainStackLayout = new StackLayout
            {
                Children = { Offline, TopAreaStackLayout, BodyAreaContentView },
                Spacing = 0,
                VerticalOptions = LayoutOptions.Fill
            };

            MainRelativeLayout.Children.Add(MainStackLayout,
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return 0;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return 0;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return p.Width;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return p.Height;
                }));

            // Added after the main stack and before the menu, so when visible it covers the body
            // and top bar but stays beneath the panel.
            MainRelativeLayout.Children.Add(MenuAreaBackground,
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return 0;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return 0;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return p.Width;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return p.Height;
                }));

            // Stays hidden until the panel has finished opening.
            MenuAreaBackground.IsVisible = false;

            // Constraints are evaluated again on each layout pass, so after an animation moves the
            // panel any later relayout puts it back at the spot that matches _panelShowing.
            MainRelativeLayout.Children.Add(MenuAreaStackLayoutTop,
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    // Measured lazily here because the parent width is only known at layout time.
                    if (_panelWidth == -1)
                    {
                        _panelWidth = p.Width * 4 / 5;
                    }

                    // Open gives X = 0; closed gives X = -_panelWidth, e.g. -320 for a 400-wide
                    // parent, leaving the panel just off the left edge.
                    return (_panelShowing) ? -0 : -_panelWidth;
                }),

                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return 0;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return _panelWidth;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return p.Height;
                }));

            swipe = new PanGestureRecognizer();
            swipe.PanUpdated += (s, e) =>
            {
                // PanUpdated fires many times per drag; only the first update that crosses a
                // threshold while no slide is running starts one.
                if (!_panelMoving)
                {
                    // A drag left of more than 10 units closes an open panel and a drag right of
                    // more than 10 opens a closed one; e.g. updates of -5, -12, -30 on an open
                    // panel close it at -12, and -30 is ignored because _panelMoving is still set.
                    if (e.TotalX < -10 && _panelShowing)
                    {
                        _panelMoving = true;
                        AnimatePanel();
                    }
                    else if (e.TotalX > 10 && !_panelShowing)
                    {
                        _panelMoving = true;
                        AnimatePanel();
                    }
                }
            };
            // The pan recognizer is attached to the menu panel itself through GestureManager.
            GestureManager.AddGesture(MenuAreaStackLayoutTop, swipe);

            var tap = new TapGestureRecognizer();
            // The scrim is visible only while the panel is open, so this tap closes it; the
            // _panelMoving check keeps a tap from reversing a slide started by a swipe.
            tap.Tapped += (s, e) =>
            {
                if (!_panelMoving)
                {
                    AnimatePanel();
                }
            };
            MenuAreaBackground.GestureRecognizers.Add(tap);

            var tapHelp = new TapGestureRecognizer();
            tapHelp.Tapped += (s, e) =>
            {
                // Help is shown for whatever view is currently in the body.
                HelpManager.ShowHelp(BodyAreaContentView.Content, "");
            };
            HelpButtonImage.GestureRecognizers.Add(tapHelp);

            // Centered spinner with the message label under it; loadingMessage is captured inline
            // so ShowLoading can change its text.
            var loading = new StackLayout { Children = { new ActivityIndicator { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, IsRunning = true },
                    (loadingMessage = new LabelPlus {
                        Text = string.Empty, FontSize = 14, TextColor = Color.White,

                        FontFile = "HelveticaNeue.ttf",
                        FontName = "HelveticaNeue",

                        VerticalOptions = LayoutOptions.Center,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.End,
                        HorizontalOptions = LayoutOptions.Center
                    })
                }, Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center };

            // Added after the menu, so when visible it dims the open menu as well as the body.
            LoadingOverlay = new ContentView
            {
                BackgroundColor = Color.FromHex("BB000000"),
                IsVisible = false,
                Content = loading,
            };

            MainRelativeLayout.Children.Add(LoadingOverlay,
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return 0;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return 0;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return p.Width;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return p.Height;
                }));


            // POPUP
            PopUpTitle = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Source = "helpPasswordWhite.png",
                WidthRequest = 40,
                Margin = new Thickness(15, 15, 15, 5),
            };

            // Holds the pop-up message; ShowAlert and ShowAction overwrite it each time.
            PopUpText = new LabelPlus
            {
                Text = string.Empty,
                FontSize = 18,
                TextColor = Color.White,
                FontFile = "HelveticaNeue.ttf",
                FontName = "HelveticaNeue",
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                Margin = 15,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.Center
            };

            PopUpButton = new ButtonPlus
            {
                Text = "Ok",
                FontSize = 20,
                TextColor = Color.White,           // Font color
                BackgroundColor = Color.Transparent,   // Button Background
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End 
            };

            // Hidden unless ShowAction is used; it sits to the left of PopUpButton in the button
            // row.
            PopUpButton2 = new ButtonPlus
            {
                Text = "Ok",
                FontSize = 20,
                TextColor = Color.White,           // Font color
                BackgroundColor = Color.Transparent,   // Button Background
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                IsVisible = false
            };

            // The inner view's 3-unit margin over the white outer background leaves a white border
            // around the colored dialog.
            PopUp = new ContentView
            {
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.FromHex("FFFFFF"),
                IsVisible = false,
                Content = new ContentView {
                Margin = 3,
                BackgroundColor = Color.FromHex("196896"),
                    Content = new StackLayout
                    {
                        Children =
                        {
                            PopUpTitle,
                            PopUpText,
                            new StackLayout
                            {
                                Orientation = StackOrientation.Horizontal,
                                HorizontalOptions = LayoutOptions.End,
                                Children = { PopUpButton2, PopUpButton }

                            }

                        }
                    }
                }
            };

            

            // The first button always just closes the pop-up, in both ShowAlert and ShowAction.
            PopUpButton.Clicked += (sender, e) =>
            {
                CloseAlert();
            };

            // Inset 10 on each side: for a 400-wide parent X is 10 and width 380; added last so it
            // sits above the overlay that ShowAlert and ShowAction turn on.
            MainRelativeLayout.Children.Add(PopUp,
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return 10;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return 0;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return p.Width - 20;
                }),
                Constraint.RelativeToParent((RelativeLayout p) =>
                {
                    return p.Height;
                }));


            this.Content = MainRelativeLayout;
        }


        /// <summary>
        /// Shows the dimming overlay with a spinner and the given text until HideLoading is called.
        /// </summary>
        public void ShowLoading(string message)
        {
            loadingMessage.Text = message;
            LoadingOverlay.IsVisible = true;
        }
        /// <summary>
        /// Clears the text so a later ShowLoading never shows a stale message; since the overlay is
        /// shared, this also removes the dimming behind an open pop-up.
        /// </summary>
        public void HideLoading()
        {
            loadingMessage.Text = string.Empty;
            LoadingOverlay.IsVisible = false;
        }

        /// <summary>
        /// Appends one tappable row to the menu list and returns it; rows appear in the order of
        /// the calls.
        /// </summary>
        public StackLayout AddMenuItem(string imgSrc, string label, bool bold, Type TargetType, Action<ContentView> callback)
        {
            var i = new Image
            {
                Source = imgSrc,
                WidthRequest = 32,
                HeightRequest = 32
            };

            // With no image the icon is hidden and given zero width so the label starts at the
            // row's left padding.
            if (imgSrc == null || imgSrc == "")
            {
                i.IsVisible = false;
                i.WidthRequest = 0;
            }

            var font = "HelveticaNeue";
            // The font name also builds the font file name, e.g. bold gives HelveticaNeue-Bold and
            // HelveticaNeue-Bold.ttf.
            if (bold)
            {
                font = "HelveticaNeue-Bold";
            }

            var sl = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Fill,
                Padding = 6,
                Orientation = StackOrientation.Horizontal,
                Children = {
                    i,
                    new LabelPlus {
                        Text = label,
                        VerticalTextAlignment = TextAlignment.Center,
                        TextColor = Color.FromHex("196A97"),
                        FontSize = 20,

                        FontFile = font + ".ttf",
                        FontName = font,

                        HeightRequest = 32
                    }
                }
            };

            // Each call adds two children, the row and a 3-high divider under it.
            this.MenuAreaStackLayout.Children.Add(sl);
            this.MenuAreaStackLayout.Children.Add(new BoxView { Color = Color.FromHex("196A97"), WidthRequest = 100, HeightRequest = 3, Margin = 0 });//define the BoxView's color

            var tapGestureRecognizer = new TapGestureRecognizer();
            // The closure captures this row's TargetType and callback; Tap_Tapped's animateMenu
            // defaults to true, so choosing an item toggles the panel closed.
            tapGestureRecognizer.Tapped += (sender, e) =>
            {
                Tap_Tapped(sl, TargetType, callback);
            };
            GestureManager.AddGesture(sl, tapGestureRecognizer);

            return sl;
        }

        /// <summary>
        /// Plays a short bounce on the tapped view, switches the body to TargetType if needed, then
        /// optionally toggles the panel; async void, so callers do not wait for it.
        /// </summary>
        private async void Tap_Tapped(View v, Type TargetType, Action<ContentView> callback, bool animateMenu = true)
        {
            // Scales up then back over 100 ms each, so the body changes only after roughly 200 ms.
            await v.ScaleTo(1.2, 100, Easing.CubicIn);
            await v.ScaleTo(1.0, 100, Easing.CubicOut);

            // With no target type the body is left as is and the callback, if any, is called with
            // null, so an item can run an action without navigating.
            if (TargetType == null)
            {

                if (callback != null) { callback(null); }
            }
            else if (BodyAreaContentView.Content.GetType() != TargetType)
            { //controllo che se sto già visualizzando la schermata non creo una nuova istanza
                // Reached only when the body does not already hold this type, so tapping the
                // current screen keeps its instance and skips the callback; the type needs a
                // parameterless constructor and must be a ContentView for the cast, and the
                // callback gets the view before it is placed in the body.
                var contentView = (ContentView)Activator.CreateInstance(TargetType);
                if (callback != null) { callback(contentView); }
                BodyAreaContentView.Content = contentView;
            }

            // This toggles rather than closes, so it should only be true when the panel is open at
            // the time of the tap.
            if (animateMenu)
            {
                AnimatePanel();
            }
        }

        /// <summary>
        /// Slides the menu in or out over 250 ms depending on the new state; async void, so callers
        /// continue before the slide ends.
        /// </summary>
        public async void AnimatePanel()
        {
            // Flipped before animating so the X constraint and the handlers already see the target
            // state while the slide runs.
            _panelShowing = !_panelShowing;

            if (_panelShowing)
            {
                // Assigning the sources again reloads the selfies; the stream factory yields a
                // fresh stream on each load.
                Selfie.Source = selfieSource;
                SelfieMenu.Source = selfieSourceMenu;

                // The menu's current Y is reused so the slide moves only horizontally.
                var menuY = this.MenuAreaStackLayoutTop.Y;

                // Target is X = 0 at the current Y, e.g. (0, 0, 320, height) for a 400-wide
                // parent, so the panel moves only horizontally.
                var p = new Rectangle(0, menuY, _panelWidth, MenuAreaStackLayoutTop.Height);
                await MenuAreaStackLayoutTop.LayoutTo(p, 250, Easing.CubicIn);
                // The scrim is shown after the slide completes, so taps on it cannot arrive
                // mid-opening.
                MenuAreaBackground.IsVisible = true;
            }
            else
            {
                var menuY = this.MenuAreaStackLayoutTop.Y;

                // Moves the panel back to X = -_panelWidth, the same position the constraint gives
                // when closed.
                var p = new Rectangle(-_panelWidth, menuY, _panelWidth, MenuAreaStackLayoutTop.Height);
                await MenuAreaStackLayoutTop.LayoutTo(p, 250, Easing.CubicOut);
                MenuAreaBackground.IsVisible = false;
            }

            // Cleared after either direction, re-enabling the swipe and scrim handlers.
            _panelMoving = false;
        }

        /// <summary>
        /// True shows the banner above the top bar and false hides it.
        /// </summary>
        public void SetOffline(bool state)
        {
            this.Offline.IsVisible = state;
        }

        /// <summary>
        /// Single-button dialog: the second button is hidden and the overlay is shown to dim the
        /// page beneath the pop-up.
        /// </summary>
        public void ShowAlert(string title, string text, string buttonText)
        {
            this.PopUpText.Text = text;
            this.PopUpButton.Text = buttonText;
            this.PopUpButton2.IsVisible = false;
            this.PopUp.IsVisible = true;
            this.LoadingOverlay.IsVisible = true;
        }

        /// <summary>
        /// Two-button dialog: the first button closes the pop-up and the second runs func.
        /// </summary>
        public void ShowAction(string title, string text, string buttonText, string buttonText2, Func<bool> func)
        {
            this.PopUpText.Text = text;
            this.PopUpButton.Text = buttonText;
            this.PopUpButton2.Text = buttonText2;
            this.PopUp.IsVisible = true;
            this.LoadingOverlay.IsVisible = true;
            this.PopUpButton2.IsVisible = true;

            // Without detaching, each call would add another handler and a click would also run
            // the funcs passed to earlier calls.
            if (popUpButton2Handler != null)
            {
                this.PopUpButton2.Clicked -= popUpButton2Handler;
            }
            // The handler only runs func; the pop-up stays open unless func itself calls
            // CloseAlert or the first button is pressed.
            popUpButton2Handler = (sender, e) =>
            {
                func();
            };
            this.PopUpButton2.Clicked += popUpButton2Handler;
        }

        /// <summary>
        /// Hides the pop-up and the shared overlay, which also ends any loading dimming shown by
        /// ShowLoading.
        /// </summary>
        public void CloseAlert()
        {
            this.PopUp.IsVisible = false;
            this.LoadingOverlay.IsVisible = false;
        }
    }
}
