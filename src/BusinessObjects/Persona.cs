namespace RentaZa.BusinessObjects
{
	/// <summary>
	/// The doctor's contacts, stored as JSON under "medicoContatti".
	/// </summary>
	public class Persona
	{
		public string Email { get; set; }
		public string Telefono { get; set; }
		public string Cellulare { get; set; }
	}
}
