/*
 * Builds the card for one medical office from a JSON token and fills its named XAML labels and
 * three layouts. The constructor copies the phone, address and office number into labels through
 * pass-through properties, then hands the "orari" array to SetOrario. SetOrario groups the time
 * slots by day, and sorts each slot into morning or afternoon by its start hour. It then adds one
 * label per day to each of the three column layouts. The rows line up because each column receives
 * its labels in the same order.
 */
using Newtonsoft.Json.Linq;
using RentaZa.PCL.CustomControls;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RentaZa.AllView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StudioMedicoView : ContentView
    {
        public StudioMedicoView(JToken studio, int idx)
        {
            // This must run first, because the property setters below write to labels that
            // InitializeComponent creates.
            InitializeComponent();

            Telefono = studio["tel"].Value<string>();
            // Joins the via, co and pv values as "via, co (pv)".
            Indirizzo = studio["via"].Value<string>() + ", " +
                studio["co"].Value<string>() + " (" + studio["pv"].Value<string>() + ")";

            // idx is used only in this text; for example, idx 2 gives "ambulatorio 2".
            Ambulatorio = "ambulatorio " + idx;

            var orari = studio["orari"];
            SetOrario(orari);
            
        }
        
        /// <summary>
        /// Holds one row of the schedule, which covers every slot whose day shares the same
        /// three-letter prefix.
        /// </summary>
        private class DayHours
        {
            public string DayName { get; set; }
            public string MorningHours { get; set; }
            public string AfternoonHours { get; set; }
        }

        public void SetOrario(JToken orari)
        {

            var dayHours = new List<DayHours>();

            foreach (var el in orari)
            {
                // Any two day names with the same first three characters fall into one row. A name
                // shorter than three characters makes Substring throw.
                var day = el["gg"].Value<string>().Substring(0, 3);

                var element = new DayHours();
                element.DayName = day;

                // If the day already has a row, that row is reused and the fresh element is
                // dropped, so all of the day's slots gather in one place.
                if(dayHours.Where(x => x.DayName == day).Any())
                {
                    element = dayHours.Where(x => x.DayName == day).First();
                }
                else
                {
                    dayHours.Add(element);
                }

                var da = el["da"].Value<string>();
                var a = el["a"].Value<string>();

                // Only the hour before the colon counts. "13:30" gives 13 and goes to afternoon,
                // while "12:00" gives 12 and stays in the morning because the test is strictly
                // greater than 12.
                var hour = int.Parse(da.Split(':')[0]);

                if (hour > 12)
                {
                    // A second slot in the same half-day is appended after a comma, e.g.
                    // "14:00 - 16:00, 17:00 - 19:00".
                    element.AfternoonHours += (element.AfternoonHours == null ? "" : ", ") + da + " - " + a;
                }
                else
                {
                    element.MorningHours += (element.MorningHours == null ? "" : ", ") + da + " - " + a; ;
                }

            }

            // Each day adds exactly one label to each layout. A day with no morning or afternoon
            // slot still gets a label with null text, which keeps the three columns aligned by
            // index.
            foreach(var el in dayHours)
            {
                var label1 = new LabelPlus()
                {
                    Text = el.DayName,
                    FontSize = 12,
                    TextColor = Color.FromHex("#196896"),
                    FontFile = "HelveticaNeue-Bold.ttf",
                    FontName = "HelveticaNeue-Bold",
                    VerticalOptions = LayoutOptions.End,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = 20,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                orarioGiorniLayout.Children.Add(label1);

                var label2 = new LabelPlus()
                {
                    Text = el.MorningHours,
                    FontSize = 14,
                    TextColor = Color.FromHex("#196896"),
                    FontFile = "HelveticaNeue.ttf",
                    FontName = "HelveticaNeue",
                    VerticalOptions = LayoutOptions.End,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = 20,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                orarioMattinaLayout.Children.Add(label2);

                var label3 = new LabelPlus()
                {
                    Text = el.AfternoonHours,
                    FontSize = 14,
                    TextColor = Color.FromHex("#196896"),
                    FontFile = "HelveticaNeue.ttf",
                    FontName = "HelveticaNeue",
                    VerticalOptions = LayoutOptions.End,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = 20,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                orarioPomeriggioLayout.Children.Add(label3);
            }


        }

        /// <summary>
        /// Stores nothing of its own; reading and writing go straight to the telefono label's Text,
        /// and Indirizzo and Ambulatorio work the same way.
        /// </summary>
        public string Telefono
        {
            get { return telefono.Text; }
            set { telefono.Text = value; }
        }

        public string Indirizzo
        {
            get { return indirizzo.Text; }
            set { indirizzo.Text = value; }
        }

        public string Ambulatorio
        {
            get { return ambulatorio.Text; }
            set { ambulatorio.Text = value; }
        }
    }
}
