using System.Collections.Generic;
using Newtonsoft.Json;

namespace RentaZa.BusinessObjects
{
	/// <summary>
	/// One pharmacy of the RVE14 answer; the coordinates come as dot-decimal strings.
	/// </summary>
	public class Farmacia
	{
		public int Id { get; set; }
		public string Insegna { get; set; }
		public string RagioneSociale { get; set; }
		public string Indirizzo { get; set; }
		public string Comune { get; set; }
		public string Telefono { get; set; }
		[JsonProperty("latitudine")]
		public double Lat { get; set; }
		[JsonProperty("longitudine")]
		public double Lng { get; set; }
		public List<Orario> Orari { get; set; }
	}

	public class Orario
	{
		public string Da { get; set; }
		public string A { get; set; }
	}
}
