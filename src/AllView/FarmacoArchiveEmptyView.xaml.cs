/*
 * Xamarin.Forms view code-behind that builds its layout from XAML and implements configuration
 * serialization without keeping any state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RentaZa.PCL.CustomControls;
using RentaZa.Utility;
using Xamarin.Forms;
using XLabs.Ioc;
using ImageCircle.Forms.Plugin.Abstractions;
using PerpetualEngine.Storage;
using XLabs.Platform.Services.Media;

namespace RentaZa.AllView
{
    public partial class FarmacoArchiveEmptyView : IConfigurationSerializer
    {

        public FarmacoArchiveEmptyView()
        {
            
            InitializeComponent();

            
        }        
        #region SERIALIZER
        public List<string> GetConfiguration()
        {
            // A new empty list on each call, so no settings are saved.
            return new List<string>();
        }

        /// <summary>
        /// The given configuration is ignored.
        /// </summary>
        public void SetConfiguration(List<string> configuration)
        {
        }
        #endregion
        /// <summary>
        /// Finishes at once because there is nothing to reload.
        /// </summary>
        public async Task Refresh()
        {
        }

    }
}
