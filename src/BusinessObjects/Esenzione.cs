namespace RentaZa.BusinessObjects
{
	/// <summary>
	/// One exemption of the patient, as RVE18 gives it in extension.valueIdentifier.
	/// </summary>
	public class Esenzione
	{
		public string Codice { get; set; }
		public Periodo Periodo { get; set; }
	}

	public class Periodo
	{
		public string Da { get; set; }
		public string A { get; set; }
	}
}
