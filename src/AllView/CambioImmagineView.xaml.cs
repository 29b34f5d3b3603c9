/*
 * Shows the current user's stored selfie and lets them replace it with a camera shot or a gallery
 * pick. The constructor loads the selfie and its orientation from BackendManager, shows help on a
 * user's first visit and starts an engagement activity. Each click handler waits for capture or
 * pick; ImageManage copies the photo into memory and saves it through BackendManager.SetSelfie.
 * SetImage then reloads the stored selfie and pushes it, rotated, to this view and the menu. The
 * configuration members keep no settings.
 */
using Android.Graphics;
using ImageCircle.Forms.Plugin.Abstractions;
using Microsoft.Azure.Engagement.Xamarin;
using Plugin.Media;
using Plugin.Media.Abstractions;
using RentaZa.Backend;
using RentaZa.MasterDetail;
using RentaZa.PCL.CustomControls;
using RentaZa.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RentaZa.AllView
{
    public partial class CambioImmagineView : ContentView, IConfigurationSerializer
    {
        public static int IMAGE_RESIZE = 400;

        XLabs.Platform.Services.Media.IMediaPicker _mediaPicker;
        ImageSource imageSource;
        int orientation = 0;
        /// <summary>
        /// Set to true by ImageManage only after SetSelfie returns, and never cleared here; the
        /// click handlers call SetImage only while it is true.
        /// </summary>
        bool imageKeepresult = false;

        /// <summary>
        /// Stops TakePicture from starting a second camera request: it is set on entry and cleared
        /// after ImageManage.
        /// </summary>
        private bool _loaded;

        public CambioImmagineView()
        {
            InitializeComponent();

            MemoryStream imageStream = BackendManager.GetSelfie(((App)Application.Current).CurrentCF);
            if (imageStream != null)
            {
                // The factory wraps a fresh copy of the bytes on each call, so the image can be
                // reloaded without reusing a consumed stream.
                imageSource = ImageSource.FromStream(() => { return new MemoryStream(imageStream.ToArray()); });
                imageprofile.Source = imageSource;
            }

            // The rotation is applied even when no selfie stream was returned.
            int orientation = BackendManager.GetSelfieOrientation(((App)Application.Current).CurrentCF);
            imageprofile.Rotation = ImageOrientation.GetRotation(orientation);

            // Help shows when the per-user flag is missing or false, and the flag is then stored,
            // so it appears once for each CurrentCF.
            if (!Store.ContainsKey("ProfiloHelpShown", ((App)Application.Current).CurrentCF) || !Store.Get<bool>("ProfiloHelpShown", ((App)Application.Current).CurrentCF))
            {
                MasterDetail.HelpManager.ShowHelp(this, "");
                Store.Set<bool>("ProfiloHelpShown", true, ((App)Application.Current).CurrentCF);
            }

            var properties = AppInfoUtil.Get(((App)Application.Current).CurrentCF);
            EngagementAgent.StartActivity("Profilo", properties);
        }


        /// <summary>
        /// The capture is awaited before imageKeepresult is checked, so SetImage sees the newly
        /// saved selfie.
        /// </summary>
        public async void TakePictureClick(object sender, EventArgs e)
        {
            await TakePicture();
            if (imageKeepresult)
                SetImage();
        }

        public async void SelectPictureClick(object sender, EventArgs e)
        {
            await SelectPicture();
            if (imageKeepresult)
                SetImage();   
        }

        public void SetImage()
        {
            // Reads back what ImageManage stored, not the picked file, so the view shows the saved
            // selfie.
            int orientation = BackendManager.GetSelfieOrientation(((App)Application.Current).CurrentCF);
            MemoryStream imageStream = BackendManager.GetSelfie(((App)Application.Current).CurrentCF);
            byte[] imgArray = imageStream.ToArray();
            if (imageStream != null)
            {
                // Each ImageSource gets its own factory over the same byte array, so the profile
                // image and both menu images each open an independent stream.
                imageSource = ImageSource.FromStream(() => { return new MemoryStream(imgArray); });
                imageprofile.Source = imageSource;
                imageprofile.Rotation = ImageOrientation.GetRotation(orientation);
            }
            // The menu view may be null; its two selfie images and rotations are updated only when
            // it exists.
            MasterDetailView menuView = ((App)Application.Current).menuView;
            if (menuView != null)
            {
                menuView.selfieSource = ImageSource.FromStream(() => { return new MemoryStream(imgArray); });
                menuView.selfieSourceMenu = ImageSource.FromStream(() => { return new MemoryStream(imgArray); });
                menuView.Selfie.Rotation = ImageOrientation.GetRotation(orientation);
                menuView.SelfieMenu.Rotation = ImageOrientation.GetRotation(orientation);
            }            
        }

        private void Setup()
        {
            CrossMedia.Current.Initialize();
        }

        private async Task TakePicture()
        {
            if (_loaded)
                return;
            _loaded = true;

            Setup();

            CancellationToken cancellationToken = default(CancellationToken);

            // The continuation returns null for a faulted or canceled capture, so the camera call
            // throws nothing here and ImageManage returns early on null.
            MediaFile photo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                DefaultCamera = Plugin.Media.Abstractions.CameraDevice.Front,
                AllowCropping = true,
                PhotoSize = Plugin.Media.Abstractions.PhotoSize.Small
            }).ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    var s = t.Exception.InnerException.ToString();
                }
                else if (t.IsCanceled)
                {
                }
                else
                {
                    return t.Result;
                }
                return null;
            }, cancellationToken);

            ImageManage(photo);
            _loaded = false;
        }

        private async Task SelectPicture()
        {
            Setup();
            try
            {
                // Any exception from picking ends the method without an alert, leaving
                // imageKeepresult as it was.
                Plugin.Media.Abstractions.MediaFile photo = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                {
                    PhotoSize = Plugin.Media.Abstractions.PhotoSize.Small

                });

                ImageManage(photo);
            }
            catch (Exception ex)
            {
                return;
            }
        }

        public async void ImageManage(MediaFile mediaFile)
        {
            if (mediaFile == null)
                return;

            try
            {
                // The whole photo is copied into memory first, because SetSelfie takes a byte
                // array.
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (var mediaStream = mediaFile.GetStream())
                        CopyStream(mediaStream, memoryStream);

                    // This source opens a new stream from the media file and disposes the file
                    // after opening it.
                    imageSource = ImageSource.FromStream(() =>
                    {
                        var stream = mediaFile.GetStream();
                        mediaFile.Dispose();
                        return stream;
                    });
                    BackendManager.SetSelfie(memoryStream.ToArray(), ((App)Application.Current).CurrentCF, orientation);
                    imageKeepresult = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure while copying or saving is reported with an alert looked up by key
                // instead of being thrown.
                await HelpManager.ShowAlert("ImageError");
            }
        }

        public static void CopyStream(Stream input, Stream output)
        {
            var buffer = new byte[16 * 1024]; // Fairly arbitrary size
            int bytesRead;

            // Read returns 0 at end of stream, which ends the loop; only the bytes actually read
            // are written. With full reads, 40,000 bytes copy as 16,384, 16,384 and 7,232.
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        /// <summary>
        /// No settings are kept for this view, so the list is empty; SetConfiguration ignores its
        /// input and Refresh does nothing.
        /// </summary>
        public List<string> GetConfiguration()
        {
            List<string> configuration = new List<string>();
            return configuration;
        }

        public void SetConfiguration(List<string> configuration)
        {

        }

        public async Task Refresh()
        {
            
        }
    }
}
