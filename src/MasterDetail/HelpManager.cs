/*
 * Stores the app's fixed Italian texts in two static tables and shows them in alerts through the
 * app's menu view. HEADER holds header titles keyed by screen name. HELP holds help and alert
 * texts, keyed either by a view's full type name or by a message name. ShowHelp picks the text
 * from the runtime type of the view on screen, with special cases for a doctor view without data
 * and for the prescriptions view. ShowAlert shows a keyed message; for the two external-channel
 * warnings it writes a per-user flag after showing them, so later calls skip them. ShowAction asks
 * a yes/no question and returns the tapped button's text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RentaZa.MasterDetail
{
	public class HelpManager
	{
		/// <summary>
		/// Values are the lower-case titles put in the menu header, e.g. HomePageManager sets
		/// MenuLabel to HEADER["Ricette"]. Some values contain "\n" to break a long title over two
		/// lines. "No medico" holds a full sentence that ShowHelp uses as an alert body, not as a
		/// title.
		/// </summary>
		public static Dictionary<string, string> HEADER = new Dictionary<string, string>{
			{ "Impostazioni", "impostazioni profilo" },
			{ "Ricette", "le tue ricette" },
			{ "Dettaglio della ricetta", "dettaglio ricetta" },
			{ "Schermata codici a barre", "codici ricetta" },
			{ "Archivio farmaci", "archivio farmaci" },
		{ "Dettagli farmaco", "dettaglio farmaco" },
		{ "Scheda farmaco", "scheda farmaco" },
			{ "Richiedi farmaco", "richiedi" },
			{ "Profilo del medico", "profilo del medico" },
			{"Aggiungi modalità di contatto","aggiungi modalità di\n contatto"},
		{"Aggiungi modalità di contatto2","aggiungi modalità di contatto"},
			{"Modifica modalità di contatto","modifica modalità di\n contatto"},
			{ "Archivio comunicazioni","comunicazioni"},
			{ "Termini e privacy", "termini e privacy"},
		{ "Termini e condizioni", "termini e condizioni d'uso"},
		{ "Informativa", "informativa sulla privacy"},
		{ "Credits", "credits"},
		{ "Cosa fa", "cosa fa questa app?"},
		{ "Farmacie", "farmacie"},
		{ "Immagine profilo", "immagine profilo"},
		{ "Dati contatto", "dati contatto"},
		{ "Cambio password", "cambio password"},
		{ "Video", "video guida all'utilizzo" },
			{"No medico","I dati relativi a questa schermata non sono disponibili. \r\nPotresti non aver un medico assegnato oppure potrebbe essersi verificato un problema tecnico."},
		};

		/// <summary>
		/// Keys of the form "RentaZa.AllView.X" must equal the view class's Type.ToString(),
		/// because ShowHelp looks them up that way; renaming or moving a view class silently drops
		/// its help. The other keys are message names passed to ShowAlert or ShowAction. Entries
		/// with an empty string still produce an alert, with an empty body. "No medico" also exists
		/// here with different wording, but ShowHelp reads the HEADER version.
		/// </summary>
		public static Dictionary<string, string> HELP = new Dictionary<string, string> {
			{"RentaZa.AllView.EmptyView",
			""
				},
			{"RentaZa.AllView.HomePage2View",
				"Qui potrai ricevere le ricette prescritte dal tuo medico e accedere al tuo archivio farmaci."
			},
		{"RentaZa.AllView.HomePageView",
				"Qui potrai ricevere le ricette prescritte dal tuo medico e già da ora consultare l’elenco dei farmaci che hai acquistato e di cui puoi richiedere il rinnovo."
			},
			{"RentaZa.AllView.RicetteView",
				"Qui trovi le tue ricette attive o parzialmente erogate. Tocca la ricetta per visualizzare il suo dettaglio da presentare al farmacista."
			},
			{"RentaZa.AllView.RicettaView",
				"Qui trovi tutti i dettagli della tua ricetta da presentare al farmacista. Toccando il codice a barre si visualizzano tutti i codici relativi."
			},
			
		{"RentaZa.AllView.FarmacieView",
				""
			},
			{"RentaZa.AllView.MedicoView",
				"Qui trovi i dati del tuo medico, se desideri puoi aggiungere ulteriori dati di contatto con lui concordati. Questo ti agevolerà nella richiesta di rinnovo del farmaco."
			},
			{"RentaZa.AllView.SelezioneContacts",
				"Negli appositi campi, puoi inserire il numero di cellulare e l'indirizzo e-mail concordati con il tuo medico da utilizzare per inviare richiesta di farmaci presenti nel tuo archivio. Per modificare dati esistenti è sufficiente toccare il numero o l'indirizzo e-mail, effettuare la modifica e salvare."
			},
		{"FirstLogon",
				"Benvenuto in Sanità km zero!\r\nSe hai già dato il consenso all’apertura del tuo Fascicolo Sanitario Elettronico regionale del Selrivo e hai creato la tua identità digitale, puoi già utilizzare l’app autenticandoti con le tue credenziali.\u00A0\r\nSe non l’hai ancora fatto, rivolgiti al tuo medico di medicina generale.\r\n"
			},
			{"RentaZa.AllView.FarmaciArchiveView",
				"Qui trovi l'elenco dei farmaci che hai acquistato e di cui puoi richiedere il rinnovo al tuo medico cliccando su “richiedi”."
			},
			{"RentaZa.AllView.FarmaciRequestView",
				"Seleziona i farmaci di cui intendi richiedere il rinnovo della prescrizione al tuo medico poi scegli “continua” per procedere."
			},
			{"RentaZa.AllView.RichiestaPrescrizionePage",
				"Da qui puoi inviare la richiesta di rinnovo farmaci scegliendo uno dei canali di comunicazione già attivi. Puoi aggiungere un nuovo canale di comunicazione concordato con il tuo medico selezionando “aggiungi”."
			},
			{"RentaZa.AllView.CambioImmagineView",
				"Qui puoi caricare/sostituire la tua immagine profilo"
			},
			{"RentaZa.AllView.DatiContattoView",
				"In questa schermata puoi modificare l’indirizzo e-mail e il numero di cellulare forniti quando hai attivato il tuo fascicolo sanitario. Per farlo è sufficiente toccare il campo che intendi modificare, digitare normalmente le nuove informazioni e salvare il tutto."
			},
			{"RentaZa.AllView.CambioPasswordView",
				"In questa schermata puoi generare una nuova password per accedere all’app che andrà a sostituire la precedente. Digita la tua nuova password, ripetila esattamente nel campo di conferma e salva il tutto."
			},
			{"AlertInvioRichiesta",
				"Attenzione! Stai utilizzando un canale di comunicazione esterno all'app la cui sicurezza non è garantita dalla Regione del Selrivo"
			},
			{"AlertAggiuntaContatto",
				"Attenzione! Stai aggiungendo un canale di comunicazione esterno all'app la cui sicurezza non è garantita dalla Regione del Selrivo"
			},
			{"AlertCredenziali",
				"Attenzione: credenziali errate. Verifica la correttezza del codice fiscale e che la password sia inserita rispettando maiuscole e minuscole"
			},
		{ "ErroreSistemaLogon","Ops! Si è verificato un problema! Riprova più tardi"},
		{"NoFarmaci","Il tuo archivio farmaci è ancora vuoto. Dalla prossima ricetta spesa in farmacia comincerà a popolarsi."},
		{ "SelezionareFarmaci","Selezionare almeno un farmaco."},
		{ "MailSbagliata","L'indirizzo email inserito non è corretto"},
		{ "TelefonoSbagliato","Il numero di telefono non è corretto"},
		{ "NoNetwork","Problemi di connettività"},
		{"ErroreAutenticazione","Attenzione: credenziali errate. Verifica la correttezza del codice fiscale e che la password associata sia inserita rispettando maiuscole e minuscole"},
		{"Uscire","Attenzione: desideri uscire dall'app? Procedendo dovrai reinserire le credenziali per accedere nuovamente."},
		{"Refresh","Ho aggiornato i dati"},
		{ "iLogon", "Le credenziali di accesso si ottengono  comunicando al tuo medico di medicina  generale il consenso all’attivazione del tuo  Fascicolo Sanitario Elettronico regionale. Rivolgiti al tuo medico  per ulteriori informazioni" },
		{ "logon1", "Caricamento dei dati in corso.." },
		{ "logon2", "Questo è il tuo primo accesso:\nstiamo caricando i tuoi dati." },
		{ "logon3", "L'operazione potrebbe richiedere\npiù o meno tempo in funzione della\nquantità di informazioni da recuperare." },
			{"ImageError","L'immagine è troppo grande. Prova a selezionare un'immagine di dimensioni inferiore"},
			{"No medico","Attenzione: \r\ni dati relativi a questa schermata non sono disponibili.\r\nPotresti non aver un medico assegnato oppure potrebbe essersi verificato un problema tecnico.\r\n"},
			{"CFError","Attenzione: controlla il codice fiscale che hai inserito. \r\nTi ricordiamo che deve avere 16 caratteri."},
			{"PWDError","Attenzione: non hai inserito la password."}
		};

		/// <summary>
		/// altro is appended to the help text, so callers can extend the message. For RicetteView
		/// it may be replaced below.
		/// </summary>
		public static async void ShowHelp(View contentView,string altro="")
		{
			// The type test is exact equality, so a subclass of MedicoView is not matched. When
			// noData is set, the "No medico" message replaces the help, and the return skips the
			// HELP lookup.
			if (contentView.GetType () == typeof(AllView.MedicoView) && ((AllView.MedicoView)contentView).noData) {
				((App)App.Current).menuView.ShowAlert ("Informazioni",
					HEADER ["No medico"], "ok");
				return;
			}
			// This replaces, rather than appends to, any altro the caller passed. It happens only
			// when the current user has at least one dispensed drug, e.g. a count of 3 adds the
			// archive sentence after the RicetteView text.
			if (contentView.GetType () == typeof(AllView.RicetteView) && Backend.BackendManager.GetFarmaciErogati (((App)App.Current).CurrentCF).Count>0) {
				altro = " Puoi inoltre accedere al tuo archivio farmaci e richiedere un rinnovo del farmaco al tuo medico";
			}
			// A view type with no HELP entry shows nothing and gives no error.
			if (HELP.ContainsKey (contentView.GetType ().ToString ())) {
				((App)App.Current).menuView.ShowAlert ("Informazioni",
					HELP [contentView.GetType ().ToString ()]+altro, "ok");
			}
		}

		/// <summary>
		/// Returns false only when the key is known but menuView is null. In every other case it
		/// returns true: the message was shown, was already acknowledged, or the name is not in
		/// HELP, in which case nothing is shown.
		/// </summary>
		public static async Task<bool> ShowAlert(string name)
		{
			// Only the flag's presence for the current user is checked, not its value. Once it is
			// set, this warning is never shown again for that user.
			if (name == "AlertInvioRichiesta") {
				if (Backend.Store.ContainsKey ("AlertInvioRichiesta_OK", ((App)App.Current).CurrentCF))
					return true;
			}
			if (name == "AlertAggiuntaContatto") {
				if (Backend.Store.ContainsKey ("AlertAggiuntaContatto_OK", ((App)App.Current).CurrentCF))
					return true;
			}
			
			if (HELP.ContainsKey (name)) {
				// This check runs before the flags are written, so a warning that could not be
				// shown is not recorded as seen.
				if (((App)App.Current).menuView == null)
					return false;
				
				((App)App.Current).menuView.ShowAlert ("Informazioni",
					HELP [name], "ok");
				// The flag is written straight after the alert call. This makes the branch at the
				// top return early on the next call for the same user.
				if (name == "AlertInvioRichiesta") {
					Backend.Store.Set<string> ("AlertInvioRichiesta_OK", "OK", ((App)App.Current).CurrentCF);
				}
				if (name == "AlertAggiuntaContatto") {
					Backend.Store.Set<string> ("AlertAggiuntaContatto_OK", "OK", ((App)App.Current).CurrentCF);
				}
			}
			return true;
		}

		public static async Task<string> ShowAction(string name)
		{
			// HELP[name] is the sheet title, "sì" the cancel button and "no" the destruction
			// button. The result is the tapped button's text, so callers compare it to those
			// strings. A name missing from HELP makes the dictionary indexer throw
			// KeyNotFoundException.
			var result=await Application.Current.MainPage.DisplayActionSheet (HELP [name], "sì", "no");
			return result;
		}
	}
}
