// Stand-in for Xamarin.Forms.Maps: the map's pins and region (spans and distances computed on a
// spherical earth); the tiles are the renderer's, which is the phone stand-in's.
using System;
using System.Collections.ObjectModel;

namespace Xamarin.Forms.Maps
{
	public enum MapType
	{
		Street,
		Satellite,
		Hybrid
	}

	public enum PinType
	{
		Generic,
		Place,
		SavedPin,
		SearchResult
	}

	public struct Position
	{
		public Position(double latitude, double longitude)
		{
			Latitude = Math.Min(Math.Max(latitude, -90), 90);
			Longitude = Math.Min(Math.Max(longitude, -180), 180);
		}

		public double Latitude { get; }
		public double Longitude { get; }
	}

	public struct Distance
	{
		const double MetersPerMile = 1609.344;

		public Distance(double meters)
		{
			Meters = meters;
		}

		public double Meters { get; }
		public double Kilometers => Meters / 1000;
		public double Miles => Meters / MetersPerMile;

		public static Distance FromMiles(double miles) => new Distance(miles * MetersPerMile);
		public static Distance FromMeters(double meters) => new Distance(meters);
		public static Distance FromKilometers(double kilometers) => new Distance(kilometers * 1000);
	}

	public class MapSpan
	{
		const double EarthRadiusKm = 6371;

		public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
		{
			Center = center;
			LatitudeDegrees = Math.Min(Math.Max(latitudeDegrees, 8.993216059187306E-06), 90);
			LongitudeDegrees = Math.Min(Math.Max(longitudeDegrees, 8.993216059187306E-06), 180);
		}

		public Position Center { get; }
		public double LatitudeDegrees { get; }
		public double LongitudeDegrees { get; }

		/// <summary>Half the span's height, as a distance.</summary>
		public Distance Radius => Distance.FromKilometers(LatitudeDegrees / 2 * Math.PI / 180 * EarthRadiusKm);

		public static MapSpan FromCenterAndRadius(Position center, Distance radius)
		{
			double latitudeDegrees = radius.Kilometers / EarthRadiusKm * 180 / Math.PI;
			double longitudeDegrees = latitudeDegrees / Math.Cos(center.Latitude * Math.PI / 180);
			return new MapSpan(center, 2 * latitudeDegrees, 2 * longitudeDegrees);
		}
	}

	public class Pin : Element
	{
		public PinType Type { get; set; }
		public Position Position { get; set; }
		public string Label { get; set; }
		public string Address { get; set; }

		/// <summary>A click on the pin's tooltip (its info window).</summary>
		public event EventHandler InfoWindowClicked;

		/// <summary>What the renderer does when the user clicks the tooltip.</summary>
		public void SendInfoWindowClick()
		{
			InfoWindowClicked?.Invoke(this, EventArgs.Empty);
		}
	}

	public class Map : View
	{
		public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);
		public static readonly BindableProperty IsShowingUserProperty = BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);

		public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin>();

		public MapType MapType
		{
			get { return (MapType)GetValue(MapTypeProperty); }
			set { SetValue(MapTypeProperty, value); }
		}

		public bool IsShowingUser
		{
			get { return (bool)GetValue(IsShowingUserProperty); }
			set { SetValue(IsShowingUserProperty, value); }
		}

		public MapSpan VisibleRegion { get; private set; }

		public void MoveToRegion(MapSpan mapSpan)
		{
			// The visible region takes the span at once here. In Xamarin.Forms.Maps, MoveToRegion
			// only asks the renderer to move, and VisibleRegion changes when the renderer reports
			// the new region.
			VisibleRegion = mapSpan ?? throw new ArgumentNullException(nameof(mapSpan));
		}
	}
}
