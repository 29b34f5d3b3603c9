/*
 * Replaces the application's root page with the given page and always returns true.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RentaZa
{
  public class SwitchMainPage
  {
    public static async Task<bool> Switch(Page p)
    {
      if (Application.Current.MainPage == null)
      {
        Application.Current.MainPage = p;
      }
      else
        Application.Current.MainPage = p;
      return true;
    }
  }
}
