/*
 * Borderless splash window, centred on screen, showing only its background image.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace DMSForms {
	public partial class frmSplash : Form {
		public frmSplash() {
			InitializeComponent();
		}
	}
}
