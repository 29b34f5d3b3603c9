/*
 * Builds one prescription row for a single Farmaco. The constructor looks at which of the
 * equivalence-group code and AIC are filled in, and at the non-substitutability code. From that it
 * chooses the labels and texts, and whether the AIC detail row and the non-substitutability column
 * appear. It then picks a colour and circle image from the prescription state and binds the view
 * to itself. The string properties write directly to named XAML controls, so they work only after
 * InitializeComponent.
 */
using System;
using System.Collections.Generic;
using RentaZa.BusinessObjects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RentaZa.AllView
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FarmacoRicettaView : ContentView
	{
		private Color color;
		public FarmacoRicettaView (Farmaco farmaco, int index, String prescrState)
		{
			InitializeComponent ();

			// Null codes become empty strings, so the branch tests below only need to compare with
			// "".
			var gruppoEq = farmaco.CodiceGruppoDiEquivalenza ?? "";
			var aic = farmaco.AIC ?? "";
			var ns = farmaco.CodiceNonSostituibilita;

			NonSostituibilita = farmaco.CodiceNonSostituibilita;
			Pezzi = farmaco.Quantita.ToString();

			/*gruppoEq not empty, aic empty*/
			if (gruppoEq != "" && aic == "")
			{
				LabelGruppoEquivalenza = "farmaco " + index + " - gruppo equivalenza";
				// The GruppoEquivalenza setter uppercases, so a description "aspirina" shows as
				// "ASPIRINA"; with no description the raw code is shown.
				GruppoEquivalenza = farmaco.DescrizioneGruppoDiEquivalenza ?? farmaco.CodiceGruppoDiEquivalenza;

				SetNonSostituibilita(false);
				SetDetail(false);
			}
			/*gruppoEq and aic not empty, ns != 1-2-3*/
			else if (gruppoEq != "" && aic != "" && ns != "1" && ns != "2" && ns != "3")
			{
				LabelGruppoEquivalenza = "farmaco " + index + " - gruppo equivalenza";
				GruppoEquivalenza = farmaco.DescrizioneGruppoDiEquivalenza ?? farmaco.CodiceGruppoDiEquivalenza;


				LabelAIC = "farmaco " + index + " - AIC";
				// The AICDescr setter also uppercases its value.
				AICDescr = farmaco.DescrizioneAIC;

				SetNonSostituibilita(false);
				SetDetail(true);
			}
			/*gruppoEq empty, aic not empty, ns == 4*/
			else if (gruppoEq == "" && aic != "" && ns == "4")
			{
				// The AIC takes the equivalence-group slot, and the separate AIC detail row stays
				// hidden.
				LabelGruppoEquivalenza = "farmaco " + index + " - AIC";
				GruppoEquivalenza = farmaco.DescrizioneAIC;

				SetNonSostituibilita(true);
				SetDetail(false);
			}
			else
			{
				// Reached when both codes are set and ns is "1", "2" or "3", or when the group is
				// empty and ns is not "4". Both rows and the non-substitutability column are
				// shown.
				LabelGruppoEquivalenza = "farmaco " + index + " - gruppo equivalenza";
				GruppoEquivalenza = farmaco.DescrizioneGruppoDiEquivalenza ?? gruppoEq;


				LabelAIC = "farmaco " + index + " - AIC";
				AICDescr = farmaco.DescrizioneAIC;

				SetNonSostituibilita(true);
				SetDetail(true);
			}

			// Any state other than Disponibile gets the purple theme.
			if (prescrState == Backend.StaticVariables.StatiPrescrizione.Disponibile)
			{
				Color = Color.FromHex("#196896");
				imgCircle.Source = "cerchioBlu30.png";
			}
			else
			{
				Color = Color.FromHex("#961968");
				imgCircle.Source = "cerchioViola30.png";
			}



			// Color raises no change notification, so it must be set before this binding.
			BindingContext = this;
		}

		#region attributes section

		public string GruppoEquivalenza
		{
			get { return gruppoEquivalenza.Text; }
			set { gruppoEquivalenza.Text = value.ToUpper(); }
		}

		public string NonSostituibilita
		{
			get { return nonSostituibilita.Text; }
			set { nonSostituibilita.Text = value; }
		}

		public string LabelGruppoEquivalenza
		{
			get { return labelGruppoEquivalenza.Text; }
			set { labelGruppoEquivalenza.Text = value; }
		}

		public string LabelAIC
		{
			get { return labelAIC.Text; }
			set { labelAIC.Text = value; }
		}

		public string AICDescr
		{
			get { return aicDescr.Text; }
			set { aicDescr.Text = value.ToUpper(); }
		}

		public string Pezzi
		{
			get { return pezzi.Text; }
			set { pezzi.Text = value; }
		}
		#endregion
		void SetDetail(bool detail)
		{
			if (detail)
			{
				// Intervals 5,5 draw a dashed line; 5,0 below leaves no gap, giving a solid line.
				lineImage.Intervals =
				                            new List<float>() {
					Device.OnPlatform(5,5,5),
					Device.OnPlatform(5,5,5)
				};
				DetailVisibility.IsVisible = true;
			}
			else
			{
				lineImage.Intervals = new List<float>() {
					Device.OnPlatform(5, 5, 5),
					Device.OnPlatform(0, 0, 0)
				};

				DetailVisibility.IsVisible = false;
			}
		}

		void SetNonSostituibilita(bool detail)
		{
			if (detail)
			{
				nonSostituibilitaStack.IsVisible = true;
				nonSostituibilitaStack.WidthRequest = 80;
				// Column 1 width follows visibility, so a hidden column takes no space.
				grid.ColumnDefinitions[1].Width = 80;
			}
			else
			{
				nonSostituibilitaStack.IsVisible = false;
				nonSostituibilitaStack.WidthRequest = 0;
				grid.ColumnDefinitions[1].Width = 0;
			}
		}

		public Color Color
		{
			get
			{
				return color;
			}
			set
			{
				color = value;
			}
		}
	}
}
