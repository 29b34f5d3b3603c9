/*
 * Bindable model for one doctor contact entry: title, contact value, placeholder and three
 * "true"/"false" string flags used for display state. Only Contact raises PropertyChanged, so
 * changes to the other properties do not refresh bindings.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Newtonsoft.Json;

namespace RentaZa.ViewModels
{
	public class ContattoModel : INotifyPropertyChanged
	{
		private string title;
		private string contact;
		private string setKey;
		private string placeholder;

		public int Id { get; set; }

		public string Title { 
			get {
				return this.title;
			}
			set {
				this.title = value;
			}
		}
		public string Contact { 
			get {
				return this.contact;
			}
			set {
				if (this.contact != value) {
					this.contact = value;
					if (PropertyChanged != null)
					{
						PropertyChanged (this, new PropertyChangedEventArgs ("Contact"));
					}
				}
			}
		}

		public string SetKey {
			get {
				return this.setKey;
			}
			set {
				this.setKey = value;
			}
		}

		public string statetitle = "true";
		public string StateTitle { 
			get {
				return statetitle;
			}
			set {
				statetitle = value;
			}
		}

		public string statecontact = "true";
		public string StateContact { 
			get {
				return statecontact;
			}
			set {
				statecontact = value;
			}
		}

		public string stateimage = "true";
		public string StateImage { 
			get {
				return stateimage;
			}
			set {
				stateimage = value;
			}
		}

		public string Placeholder {
			get {
				return this.placeholder;
			}
			set {
				this.placeholder = value;
			}
		}

		/// <summary>
		/// Reads the field, so it follows updates made through the Contact setter. It is false for
		/// both null and "".
		/// </summary>
		public bool IsSet {
			get {
				return !string.IsNullOrEmpty (contact);
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public ContattoModel (int id, string title, string contact, string placeholder)
		{
			Id = id;
			this.title = title;
			this.contact = contact;
			this.placeholder = placeholder;

			// Only an exact empty string turns the flags to "false". A null contact keeps them
			// "true", although IsSet is false.
			if (contact == "") {
				this.statetitle = "false";
				this.statecontact = "false";
				this.stateimage = "false";
			}

			// The match is case-sensitive on the four spellings listed, e.g. "Numero di cellulare"
			// gives "Telephone" and "Indirizzo e-mail" gives "Email".
			if (title.Contains("numero") || title.Contains("number") || title.Contains("Numero") || title.Contains("Number")) {
				this.setKey = "Telephone";
			} else {
				this.setKey = "Email";
			}
		}
	}
}
