/*
 * A prescription and its drugs; Farmaci starts as an empty list, so drugs can be added without
 * creating it first.
 */
using System;
using System.Collections.Generic;

namespace RentaZa.BusinessObjects
{
	public class Prescrizione
	{
		public string NumeroRicetta { get; set; }
		public string NRE { get; set; }
		public string Stato { get; set; }
		public string CodiceEsenzione { get; set; }
		public string NotaAIFA { get; set; }
		public DateTime DataPrescrizione { get; set; }
		public List<Farmaco> Farmaci { get; set; } = new List<Farmaco>();
	}
}
