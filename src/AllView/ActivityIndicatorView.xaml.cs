/*
 * A content view whose three properties read and write named child elements from its XAML markup:
 * a progress bar's progress and the text of two labels, with no state of its own.
 */
using Xamarin.Forms;

namespace RentaZa.AllView
{
	public partial class ActivityIndicatorView : ContentView {
        public ActivityIndicatorView() {
            // This builds the XAML children, so the properties below work only after the
            // constructor has run.
            InitializeComponent();
		}

        public double Progress {
            get {
                return progressBar.Progress;
            }
            set {
                progressBar.Progress = value;
            }
        }

        public string Text {
            get {
                return text.Text;
            }
            set {
                text.Text = value;
            }
        }

        public string Description {
            get {
                return description.Text;
            }
            set {
                description.Text = value;
            }
        }
	}
}
