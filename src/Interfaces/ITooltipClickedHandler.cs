/*
 * Receives the id of the pharmacy whose map-pin tooltip was clicked.
 */
namespace RentaZa.PCL.Interfaces
{
	public interface ITooltipClickedHandler
	{
		void OnToolTipClicked(int farmaciaId);
	}
}
