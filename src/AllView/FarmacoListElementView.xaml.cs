/*
 * Builds one list row for a Farmaco. It captions the row "farmaco N", picks a display name from
 * the equivalence-group data or the AIC data, and gives both labels and the dotted line the same
 * colour. Which name is shown depends on which of the two codes is non-empty and, when both are,
 * on the non-substitutability code.
 */
using RentaZa.BusinessObjects;
using System;
using Xamarin.Forms;

namespace RentaZa.AllView
{
    public partial class FarmacoListElementView : ContentView
    {
        public FarmacoListElementView(Farmaco farmaco, int index, Color color, bool showline)
        {
            InitializeComponent();
            
            // Null codes become empty strings, so the branches below only need to compare against
            // "".
            var cd_fg = farmaco.CodiceGruppoDiEquivalenza??"";
            var aic = farmaco.AIC??"";

            
            var cns = farmaco.CodiceNonSostituibilita;
            

            if (!showline){
                dotLine.IsVisible = false;
            }

            Descrizione = "farmaco " + index;

            if (cd_fg != "" && aic == "")
            {

                FarmacoName = farmaco.DescrizioneGruppoDiEquivalenza ?? farmaco.CodiceGruppoDiEquivalenza;


            }
            else if (cd_fg == "" && aic != "")
            {

                FarmacoName = farmaco.DescrizioneAIC;


            }
            else if (cd_fg != "" && aic != "")
            {

                // Codes "1" to "4" show the AIC description. Any other value, including null,
                // falls back to the group name.
                if( cns=="1"||cns=="2"||cns=="3"||cns=="4")
                {


                    FarmacoName = farmaco.DescrizioneAIC;
                }
                else
                {
                    FarmacoName = farmaco.DescrizioneGruppoDiEquivalenza ?? farmaco.CodiceGruppoDiEquivalenza;
                }


            }
            else
            {
                FarmacoName = farmaco.DescrizioneGruppoDiEquivalenza ?? farmaco.CodiceGruppoDiEquivalenza;
            }

            this.Color = color;
            dotLine.Color = color;
        }

        public string FarmacoName
        {
            get { return farmacoName.Text; }
            // The name is stored in upper case, so the getter returns the upper-cased text rather
            // than the assigned value.
            set { farmacoName.Text = value.ToUpper(); }
        }

        public string Descrizione
        {
            get { return descrizione.Text; }
            set { descrizione.Text = value; }
        }

        /// <summary>
        /// This property is write-only and sets only the two labels. The dotted line's colour is
        /// set separately in the constructor.
        /// </summary>
        public Color Color
        {
            set
            {
                descrizione.TextColor = value;
                farmacoName.TextColor = value;
            }
        }
    }
}
