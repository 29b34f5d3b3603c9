/*
 * Wraps a Farmaco as a selectable list item. It copies the drug's fields and adds a selection flag
 * with change notification, plus a derived code, description and key.
 */
using RentaZa.BusinessObjects;
using System;
using System.ComponentModel;

namespace RentaZa.ViewModels
{
	public class FarmacoItemModel : Farmaco, INotifyPropertyChanged
	{
		public FarmacoItemModel(){
		}

		private bool selezionato;

		public bool Selezionato { 
			get {
				return this.selezionato;
			}
			set {
				if (this.selezionato != value) {
					this.selezionato = value;
					if (PropertyChanged != null) {
						PropertyChanged (this, new PropertyChangedEventArgs ("Selezionato"));
					}
				}
			}
		}

		/// <summary>
		/// False when DataUltimoAcquisto is null or equals "prescritto"; any other value counts as
		/// dispensed.
		/// </summary>
		public bool Erogato {
			get {
				if (this.DataUltimoAcquisto == null)
					return false;
				return !(this.DataUltimoAcquisto.Equals ("prescritto"));
			}
		}

		/// <summary>
		/// This hides the base class's event, so handlers attached through a Farmaco reference do
		/// not receive Selezionato changes.
		/// </summary>
		public new event PropertyChangedEventHandler PropertyChanged;

		public FarmacoItemModel (bool selected=false){
			this.selezionato = selected;
		}

		public FarmacoItemModel (Farmaco farmaco, bool selected=false)
		{
			this.AIC = farmaco.AIC;
			this.DescrizioneAIC = farmaco.DescrizioneAIC;
			this.CodiceGruppoDiEquivalenza = farmaco.CodiceGruppoDiEquivalenza;
			this.DescrizioneGruppoDiEquivalenza = farmaco.DescrizioneGruppoDiEquivalenza;
			this.CodiceNonSostituibilita = farmaco.CodiceNonSostituibilita;
			this.Quantita = farmaco.Quantita;
			this.Prezzo = farmaco.Prezzo;
			this.DataUltimoAcquisto = farmaco.DataUltimoAcquisto;
			this.selezionato = selected;
		}

		/// <summary>
		/// Prefers the trimmed AIC when it is non-empty, then the trimmed group code. It gives ""
		/// when both are missing.
		/// </summary>
		public string CodiceCalcolato {
			get {
				if(!(AIC == null || AIC == ""))
					return AIC.Trim();
				if (CodiceGruppoDiEquivalenza != null)
					return CodiceGruppoDiEquivalenza.Trim();
				return "";
			}
		}

		/// <summary>
		/// Unlike the code, the group description is returned untrimmed, and may be null.
		/// </summary>
		public string DescrizioneCalcolata {
			get {
				if (!(AIC == null || AIC == ""))
					return DescrizioneAIC.Trim();

				return this.DescrizioneGruppoDiEquivalenza;
			}
		}

		/// <summary>
		/// Concatenation turns null parts into empty text, e.g. AIC "123" with a null group code
		/// gives "123".
		/// </summary>
		public string ChiaveUnivoca{
			get {
				return AIC+CodiceGruppoDiEquivalenza;
			}
		}

	}
}
