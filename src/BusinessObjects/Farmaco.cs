using System.ComponentModel;

namespace RentaZa.BusinessObjects
{
	/// <summary>
	/// One drug of a prescription or of the dispensed archive; DataUltimoAcquisto is "dd MM yyyy"
	/// or the marker "prescritto".
	/// </summary>
	public class Farmaco : INotifyPropertyChanged
	{
		public string AIC { get; set; }
		public string DescrizioneAIC { get; set; }
		public string CodiceGruppoDiEquivalenza { get; set; }
		public string DescrizioneGruppoDiEquivalenza { get; set; }
		public string CodiceNonSostituibilita { get; set; }
		public string DataUltimoAcquisto { get; set; }
		public int Quantita { get; set; }
		public decimal Prezzo { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
