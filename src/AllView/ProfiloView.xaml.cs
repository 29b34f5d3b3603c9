/*
 * Shows the signed-in user's profile: the stored selfie with its rotation, a one-time help screen,
 * and name, surname, birth date, address and exemptions read from a stored JSON bundle, and it
 * starts an analytics activity. Two click handlers let the user replace the selfie, either with
 * the camera or from the gallery, through a media picker that is resolved on first use. The
 * capture helpers do not return the picture; they fill the shared fields memoryStream, imageSource
 * and orientation, and set imageKeepresult last. The handlers then read those fields to show, save
 * and pass the new picture to the menu view.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using System.IO;
using PerpetualEngine.Storage;
using System.Linq;

using System.Globalization;
using System.Threading.Tasks;
using RentaZa.PCL;
using Plugin.Media;
using Plugin.Messaging;

using XLabs.Platform.Services.Media;
using XLabs.Platform.Services;
using XLabs.Ioc;
using XLabs.Platform.Device;
using System.Threading;
using ExifLib;
using RentaZa.Backend;
using RentaZa.Utility;
using RentaZa.MasterDetail;
using RentaZa.BusinessObjects;
using Microsoft.Azure.Engagement.Xamarin;

namespace RentaZa.AllView
{
    public partial class ProfiloView : ContentView, IConfigurationSerializer
    {
        /// <summary>
        /// Stays null until Setup first runs, which happens on the first capture or selection.
        /// </summary>
        private IMediaPicker _mediaPicker;
        private ImageSource imageSource;
        private MemoryStream memoryStream;
        /// <summary>
        /// Holds the raw EXIF orientation of the last new picture; ImageOrientation.GetRotation
        /// turns it into a rotation for display.
        /// </summary>
        private int orientation;
        /// <summary>
        /// Set to true only after a helper has filled memoryStream, imageSource and orientation
        /// from a new picture.
        /// </summary>
        private bool imageKeepresult;

        public ProfiloView()
        {
            InitializeComponent();

            // The stored selfie stream is kept in a field because ImageSource.FromStream reads it
            // lazily through the lambda; each read gets a new stream over its bytes.
            memoryStream = BackendManager.GetSelfie(((App)Application.Current).CurrentCF);

            if (memoryStream != null)
            {
                imageSource = ImageSource.FromStream(() => new System.IO.MemoryStream(memoryStream.ToArray()));
                imageprofile.Source = imageSource;
            }

            // This local hides the field, so the field keeps its default until a new picture is
            // taken or selected.
            int orientation = BackendManager.GetSelfieOrientation(((App)Application.Current).CurrentCF);
            imageprofile.Rotation = ImageOrientation.GetRotation(orientation);

            // Help is shown once per user key CurrentCF, either when no flag is stored or when it
            // is stored as false. The flag is written right away, so later constructions skip the
            // help.
            if (Store.ContainsKey("ProfiloHelpShown", ((App)Application.Current).CurrentCF) == false ||
                Store.Get<bool>("ProfiloHelpShown", ((App)Application.Current).CurrentCF) == false)
            {
                HelpManager.ShowHelp(this, "");
                Store.Set<bool>("ProfiloHelpShown", true, ((App)Application.Current).CurrentCF);
            }


            ParseUserData();

            var properties = AppInfoUtil.Get(((App)Application.Current).CurrentCF);
            EngagementAgent.StartActivity("Profilo", properties);
        }

        private void ParseUserData()
        {
            // The stored "RVE18" string is parsed as a JSON object with an "entry" array.
            var json = JObject.Parse(Store.Get<string>("RVE18", ((App)Application.Current).CurrentCF));

            JToken patient;
            // The Patient can appear in two shapes: as an entry with its own resourceType, or
            // wrapped under the entry's "resource". The wrapped form is searched only when no
            // entry has a top-level Patient type, and First throws when neither shape is present.
            if (json["entry"].Where(x => x["resourceType"] != null && x["resourceType"].Value<string>() == "Patient").Any() == false)
            {
                patient = json["entry"].Where(x => x["resource"]["resourceType"].Value<string>() == "Patient").First()["resource"];
            }
            else
            {
                patient = json["entry"].Where(x => x["resourceType"] != null && x["resourceType"].Value<string>() == "Patient").First();
            }

            // Each text is lowercased before title-casing, so "ABC DEF" becomes "Abc Def" under
            // the current culture.
            lblNome.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(patient["name"][0]["given"][0].Value<string>().ToLower());
            lblCognome.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(patient["name"][0]["family"].Value<string>().ToLower());
            // birthDate must be exactly eight digits in year-month-day order, or ParseExact
            // throws. It is shown as day/month/year.
            lblDataNascita.Text = DateTime.ParseExact(patient["birthDate"].Value<string>(), "yyyyMMdd", CultureInfo.InvariantCulture).ToString("dd/MM/yyyy");
            lblIndirizzo.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(patient["address"][0]["text"].Value<string>().ToLower());

           
            // Exemptions are bound only when extension.valueIdentifier exists. Otherwise the list
            // keeps whatever ItemsSource it already had.
            if (patient["extension"]!= null && patient["extension"]["valueIdentifier"] != null )
            {
				listEsenzioni.ItemsSource = patient["extension"]["valueIdentifier"].ToObject<List<Esenzione>>();
            }
        }

        public async void TakePictureClick(object sender, EventArgs e)
        {
            // TakePicture clears imageKeepresult first, so a cancelled or failed capture saves
            // nothing.
            await TakePicture();
            // The picture is shown, then saved under CurrentCF together with its orientation, then
            // copied to the menu.
            if (imageKeepresult)
            {
                imageprofile.Source = imageSource;
                imageprofile.Rotation = ImageOrientation.GetRotation(orientation);

                BackendManager.SetSelfie(memoryStream.ToArray(), ((App)Application.Current).CurrentCF, orientation);

                // When the menu view has not been created, only this view and the store get the
                // new picture.
                MasterDetailView masterView = ((App)Application.Current).menuView;

                if (masterView != null)
                {
                    masterView.selfieSource = imageSource;
                    masterView.selfieSourceMenu = imageSource;
                    masterView.Selfie.Rotation = ImageOrientation.GetRotation(orientation);
                    masterView.SelfieMenu.Rotation = ImageOrientation.GetRotation(orientation);
                }
            }
        }

        public async void SelectPictureClick(object sender, EventArgs e)
        {
            // Same flow as TakePictureClick, but the image comes from the gallery.
            await SelectPicture();
            if (imageKeepresult)
            {
                imageprofile.Source = imageSource;
                imageprofile.Rotation = ImageOrientation.GetRotation(orientation);

                BackendManager.SetSelfie(memoryStream.ToArray(), ((App)Application.Current).CurrentCF, orientation);

                MasterDetailView masterView = ((App)Application.Current).menuView;

                if (masterView != null)
                {
                    masterView.selfieSource = imageSource;
                    masterView.selfieSourceMenu = imageSource;
                    masterView.Selfie.Rotation = ImageOrientation.GetRotation(orientation);
                    masterView.SelfieMenu.Rotation = ImageOrientation.GetRotation(orientation);
                }
            }
        }

        private void Setup()
        {
            // Returns early once a picker is set, so repeated clicks reuse it.
            if (this._mediaPicker != null)
                return;

            var device = Resolver.Resolve<IDevice>();
            // A picker registered with DependencyService is preferred. Otherwise the IDevice
            // picker from the XLabs resolver is used.
            this._mediaPicker = DependencyService.Get<IMediaPicker>() ?? device.MediaPicker;
        }


        private async Task TakePicture()
        {
            this.Setup();
            imageKeepresult = false;

            // A default token can never be cancelled, so the continuation always runs.
            CancellationToken cancellationToken = default(CancellationToken);
            // Uses the front camera, limits the image to CambioImmagineView.IMAGE_RESIZE pixels,
            // and saves the capture on the device.
            var mediaStorageOptions = new CameraMediaStorageOptions
            {
                DefaultCamera = CameraDevice.Front,
                MaxPixelDimension = CambioImmagineView.IMAGE_RESIZE,
                SaveMediaOnCapture = true
                
            };

            // Awaiting the ContinueWith task waits for the continuation itself. This way the
            // shared fields are set before the click handler reads imageKeepresult.
            await this._mediaPicker.TakePhotoAsync(mediaStorageOptions).ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    var s = t.Exception.InnerException.ToString();
                }
                else if (t.IsCanceled)
                {
                    // A cancelled capture returns no file and leaves imageKeepresult false.
                    return default(MediaFile);

                }
                else
                {
                    MediaFile mediaFile = t.Result;

                    // Stores the EXIF orientation as an int in the shared field that the click
                    // handler reads.
                    orientation = (int)mediaFile.Exif.Orientation;

                    memoryStream = new System.IO.MemoryStream();

                    CopyStream(mediaFile.Source, memoryStream);

                    // mediaFile.Source has already been read to its end by CopyStream, so the
                    // image reads the copy instead.
                    imageSource = ImageSource.FromStream(() => new System.IO.MemoryStream(memoryStream.ToArray()));
                    imageKeepresult = true;
                    return mediaFile;
                }
                return default(MediaFile);
            }, cancellationToken);
        }


        private async Task SelectPicture()
        {
            this.Setup();
            imageKeepresult = false;

            try
            {
                // Cancelling the gallery or a missing EXIF block throws here or below and lands in
                // the empty catch, and no picture is kept.
                MediaFile mediaFile = await this._mediaPicker.SelectPhotoAsync(new CameraMediaStorageOptions
                {
                    DefaultCamera = CameraDevice.Front,
                    MaxPixelDimension = CambioImmagineView.IMAGE_RESIZE
                });


                // Orientation is read before the copy, so an exception here leaves memoryStream
                // and imageSource unchanged.
                orientation = (int)mediaFile.Exif.Orientation;


                memoryStream = new System.IO.MemoryStream();
                CopyStream(mediaFile.Source, memoryStream);

                imageSource = ImageSource.FromStream(() => new System.IO.MemoryStream(memoryStream.ToArray()));
                imageKeepresult = true;
            }
            catch (Exception ex)
            {
            }
        }

        public static void CopyStream(System.IO.Stream input, System.IO.Stream output)
        {
            // Reads 16 KB chunks until Read returns 0 at the end of the stream, and writes only
            // the bytes read. For example, 40 KB are written as 16, 16 and 8 KB. The output is
            // left positioned at its end, which is why readers use ToArray.
            byte[] buffer = new byte[16 * 1024];
            int read;

            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }

        #region IConfigurationSerializer implementation

        /// <summary>
        /// There is no configuration to save, so an empty list is returned.
        /// </summary>
        public List<string> GetConfiguration()
        {
            return new List<string>();
        }

        /// <summary>
        /// The given configuration is ignored.
        /// </summary>
        public void SetConfiguration(List<string> configuration)
        {
        }
        #endregion

        /// <summary>
        /// Nothing needs reloading, so the task completes at once.
        /// </summary>
        public async Task Refresh()
        {
        }
    }
}
