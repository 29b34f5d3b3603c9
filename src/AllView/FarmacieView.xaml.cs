/*
 * Shows pharmacies near the device on a map and opens a detail panel for a tapped one. The
 * constructor connects the map's tooltip callback and a single detail view, subscribes to
 * geolocator events and asks for a position. Both the position-changed event and GetPosition pass
 * coordinates to GetFarmacie, which centres the map, queries the backend and hands the JSON to
 * SetFarmacie to build pins. A tooltip tap looks the pharmacy up by id in the parsed list, and
 * HideDetail closes and clears the panel.
 */
using Microsoft.Azure.Engagement.Xamarin;
using Newtonsoft.Json.Linq;
using RentaZa.BusinessObjects;
using RentaZa.Backend;
using RentaZa.PCL.CustomControls;
using RentaZa.PCL.Interfaces;
using RentaZa.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using XLabs.Platform.Services.Geolocation;
using Position = XLabs.Platform.Services.Geolocation.Position;

namespace RentaZa.AllView
{

	public partial class FarmacieView : ContentView, IConfigurationSerializer, ITooltipClickedHandler
	{
		private readonly TaskScheduler _scheduler = TaskScheduler.FromCurrentSynchronizationContext();
		/// <summary>
		/// Filled by SetFarmacie and searched by OnToolTipClicked, so it stays null until a backend
		/// response has been parsed.
		/// </summary>
		private ObservableCollection<Farmacia> listFarmacie;
		/// <summary>
		/// SetFarmacie reads this span's Center, so GetFarmacie must assign it first.
		/// </summary>
		private MapSpan mapSpan;

		public FarmacieView()
		{
			InitializeComponent();
			mapFarmacie.TooltipClickedHandler = this;
			var detailView = new FarmaciaDetailView();
			// The detail view is child 0 of the container, and OnToolTipClicked and HideDetail
			// cast Children[0] back to it.
			detailContainer.Children.Add(detailView);
			detailView.Goback = HideDetail;
			if (_geolocator != null)
				return;
			_geolocator = DependencyService.Get<IGeolocator>();
			_geolocator.PositionError += OnPositionError;
			_geolocator.PositionChanged += OnPositionChanged;
			_cancelSource = new CancellationTokenSource();
			// Position requests use a 10000 ms timeout.
			_geolocator.GetPositionAsync(10000, _cancelSource.Token, true);
			var properties = AppInfoUtil.Get(((App)Application.Current).CurrentCF);
			EngagementAgent.StartActivity("Farmacie", properties);
			GetPosition();
		}

		private async void OnPositionChanged(object sender, PositionEventArgs e)
		{
			// After the first reported position loads pharmacies, listening stops, so later
			// movement does not start another download.
			await GetFarmacie(e.Position.Latitude, e.Position.Longitude);
			_geolocator.StopListening();
		}

		private void OnPositionError(object sender, PositionErrorEventArgs e)
		{
			loadingIndicator.IsVisible = false;
			loadingText.Text = "Posizione non rilevata";
		}

		public bool IsDetailShown
		{
			get
			{
				return detailContainer.IsVisible;
			}
		}

		private IGeolocator _geolocator { get; set; }

		private CancellationTokenSource _cancelSource { get; set; }

		public Position LastPosition { get; set; }

		private async Task GetPosition()
		{
			// A null position skips the backend query and shows the not-found message instead.
			Position position = await _geolocator.GetPositionAsync(10000);
			_geolocator.StopListening();
			if (position != null)
			{
				await GetFarmacie(position.Latitude, position.Longitude);
			}
			else
			{
				loadingIndicator.IsVisible = false;
				loadingText.Text = "Posizione non rilevata";
			}
		}

		private async Task GetFarmacie(double lat, double lng)
		{
			var point = new Xamarin.Forms.Maps.Position(lat, lng);
			// The first view spans 11 miles around the user, and SetFarmacie then narrows it to 10
			// miles around the same centre.
			mapSpan = MapSpan.FromCenterAndRadius(point, Distance.FromMiles(11));
			mapFarmacie.MoveToRegion(mapSpan);
			loadingText.Text = "Download farmacie";
			JObject json = await BackendManager.RVE14_PharmacyLocation(10, lat, lng, ((App)Application.Current).CurrentCF);
			// A null response is treated as no pharmacies nearby.
			if (json != null)
			{
				SetFarmacie(json);
			}
			else
			{
				loadingText.Text = "Nessuna farmacia nei dintorni";
			}
			// The spinner is stopped on both branches.
			this.loadingIndicator.IsVisible = false;
			this.loadingIndicator.IsRunning = false;
		}

		public void SetFarmacie(JObject farmacie)
		{
			// Old markers are cleared first, so a second load does not add duplicate pins.
			if (mapFarmacie.Pins != null)
			{
				mapFarmacie.Pins.Clear();
			}
			if (mapFarmacie.Farmacie != null)
			{
				mapFarmacie.Farmacie.Clear();
			}
			// The response must contain a "farmacie" array that maps onto Farmacia objects.
			listFarmacie = new ObservableCollection<Farmacia>(farmacie["farmacie"].ToObject<List<Farmacia>>());
			ObservableCollection<FarmaciaPin> farmaciePins = new ObservableCollection<FarmaciaPin>();
			foreach (Farmacia f in listFarmacie)
			{
				// FarmaciaId carries the pharmacy Id that the tooltip callback later passes to
				// OnToolTipClicked.
				var pin = new FarmaciaPin
				{
					MapPin = new Pin
					{
						Type = PinType.Place,
						Position = new Xamarin.Forms.Maps.Position(f.Lat, f.Lng),
						Label = f.Insegna,
						Address = $"{f.Indirizzo} \n {f.Comune}"
					},
					Id = f.RagioneSociale,
					FarmaciaId = f.Id
				};
				farmaciePins.Add(pin);
			}
			mapFarmacie.Farmacie = farmaciePins;
			loadingText.IsVisible = loadingContainer.IsVisible = false;
            mapFarmacie.MoveToRegion(MapSpan.FromCenterAndRadius(mapSpan.Center, Distance.FromMiles(10)));
		}

		public void OnToolTipClicked(int farmaciaId)
		{
			var detailView = (FarmaciaDetailView)detailContainer.Children[0];
			// FirstOrDefault hands null to the detail view when no loaded pharmacy has that id.
			detailView.SetFarmacia(listFarmacie.Where(x => x.Id == farmaciaId).FirstOrDefault());
			detailContainer.IsVisible = true;
		}

		public bool HideDetail()
		{
			this.detailContainer.IsVisible = false;
			var detailView = (FarmaciaDetailView)detailContainer.Children[0];
			// Passing null clears the panel, and this also runs when the detail view's back action
			// fires.
			detailView.SetFarmacia(null);
			return true;
		}

		public List<string> GetConfiguration()
		{
			// Nothing is persisted for this view, and SetConfiguration ignores its input.
			var values = new List<string>();
			return values;
		}

		public void SetConfiguration(List<string> configuration)
		{
		}

		public async Task Refresh()
		{
		}
	}


}
