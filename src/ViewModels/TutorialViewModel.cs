/*
 * Supplies the tutorial pages as an observable collection, filled in the constructor from a fixed
 * list of nine items.
 */
using System.Collections.ObjectModel;
namespace RentaZa.ViewModels
{
    public class TutorialViewModel
    {
        public ObservableCollection<TutorialItemModel> ItemsList
        {
            get;
            set;
        }

        public TutorialViewModel()
        {
           ItemsList= GetDummyList();
        }

        /// <summary>
        /// Builds a new collection on each call, so editing one view model's ItemsList does not
        /// affect another instance.
        /// </summary>
        public static ObservableCollection<TutorialItemModel> GetDummyList()
        {
            // The first page has a title and two texts but no image. The sixth has only an image,
            // and the last adds a second text block under its image.
            return new ObservableCollection<TutorialItemModel>()
            {
                new TutorialItemModel(){ Title = "Benvenuto nella Sanità km zero",Content = "Con questa app si apre una nuova era per i servizi socio-sanitari nel Selrivo.",Content_1="Scopri le funzionalità dedicate alle tue ricette e ai tuoi farmaci"},
                new TutorialItemModel(){ Content ="Quando il tuo medico prepara per te una ricetta, l'app ti invia una notifica...",ImageSrc="LogoArsenal.png"},
                new TutorialItemModel(){ Content ="Le ricette ti appaiono in un elenco ordinato.",ImageSrc="LogoArsenal.png"},
                new TutorialItemModel(){ Content ="Selezionando la ricetta puoi visualizzarne tutti i dettagli...",ImageSrc="LogoArsenal.png"},
                new TutorialItemModel(){ Content ="Hai a disposizione tutti i codici autili al tuo farmacista...",ImageSrc="LogoArsenal.png"},
                new TutorialItemModel(){ ImageSrc="LogoArsenal.png"},
                new TutorialItemModel(){ Content ="Tutti i farmaci prescritti e acquistati sono raccolti in un archivio",ImageSrc="LogoArsenal.png"},
                new TutorialItemModel(){ Content ="Dal tuo archivio puoi selezionare i farmaci di cui necessiti il rinnovo della ricetta...",ImageSrc="LogoArsenal.png"},
                new TutorialItemModel(){ Content ="... e inivare la richiesta al tuo farmacista",ImageSrc="LogoArsenal.png",Content_1= "verifica col tuo medico la sua disponibilità a ricevere comunicazioni cia sms, whatsapp e/o e-mail."},
            };
        }
    }
}
