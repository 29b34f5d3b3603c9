using System.Collections.ObjectModel;
using RentaZa.PCL.Interfaces;
using Xamarin.Forms.Maps;

namespace RentaZa.PCL.CustomControls
{
	/// <summary>
	/// The pharmacies map: each FarmaciaPin puts its pin on the map, and a click on a pin's
	/// tooltip is handed to TooltipClickedHandler with the pharmacy's id.
	/// </summary>
	public class FarmacieMap : Map
	{
		ObservableCollection<FarmaciaPin> farmacie;

		public ITooltipClickedHandler TooltipClickedHandler { get; set; }

		public ObservableCollection<FarmaciaPin> Farmacie
		{
			get { return farmacie; }
			set
			{
				farmacie = value;
				Pins.Clear();
				if (farmacie == null)
					return;
				foreach (var farmacia in farmacie)
				{
					var id = farmacia.FarmaciaId;
					farmacia.MapPin.InfoWindowClicked += (s, e) => TooltipClickedHandler?.OnToolTipClicked(id);
					Pins.Add(farmacia.MapPin);
				}
			}
		}
	}

	public class FarmaciaPin
	{
		public Pin MapPin { get; set; }
		public string Id { get; set; }
		public int FarmaciaId { get; set; }
	}
}
