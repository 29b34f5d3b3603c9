using System.Collections.Generic;
using System.Threading.Tasks;

namespace RentaZa.Utility
{
	/// <summary>
	/// What every body view gives the history: its state as strings, its rebuild from them, and a
	/// reload of its data.
	/// </summary>
	public interface IConfigurationSerializer
	{
		List<string> GetConfiguration();
		void SetConfiguration(List<string> configuration);
		Task Refresh();
	}
}
