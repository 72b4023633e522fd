/*
 * Collects a saved connection name, a login and a password, and exposes them through read-only
 * properties that the caller reads after the dialog closes. The constructor stores the last used
 * connection and login. Load then selects that connection, falling back to the first entry, and
 * fills in the login. Shown moves focus to the password when a login is already present. The "..."
 * button opens the connection list and rebuilds the combo afterwards.
 */
using System;
using System.Windows.Forms;

namespace DMSForms {
	/// <summary>
	/// Logowanie: wybór zapisanego połączenia z bazą, login i hasło. Sprawdzenie wykonuje
	/// FunBaza.Login.
	/// </summary>
	public partial class dlgLogin : Form {
		private string start_baza;		// ostatnie połączenie
		private string start_login;		// ostatni użytkownik

		public dlgLogin(string par_baza, string par_login) {
			start_baza = par_baza;
			start_login = par_login;
			InitializeComponent();
		}

		public string Polaczenie { get { return cmbPolaczenie.Text; } }
		public string Login { get { return txtLogin.Text; } }
		public string Haslo { get { return txtHaslo.Text; } }

		private void dlgLogin_Load(object sender, EventArgs e) {
			PolaczeniaWczytaj(start_baza);
			txtLogin.Text = start_login;
		}

		private void dlgLogin_Shown(object sender, EventArgs e) {
			// Focus is set in Shown rather than Load because the controls are not yet visible
			// during Load.
			if (txtLogin.Text.Length > 0) {
				txtHaslo.Focus();
			}
		}

		// lista zapisanych połączeń, z zaznaczonym połączeniem par_baza
		private void PolaczeniaWczytaj(string par_baza) {
			// Clearing first stops a reload after the "..." button from duplicating entries.
			cmbPolaczenie.Items.Clear();
			string[] katalogi = new string[0];
			FunReg.BaseKeyEnum(ref katalogi);
			foreach (string katalog in katalogi) {
				cmbPolaczenie.Items.Add(katalog);
				if (string.Equals(katalog, par_baza, StringComparison.OrdinalIgnoreCase)) {
					cmbPolaczenie.SelectedIndex = cmbPolaczenie.Items.Count - 1;
				}
			}
			// If no saved name matched par_baza, the first connection is chosen. With none saved,
			// the combo stays empty and Polaczenie returns an empty string.
			if (cmbPolaczenie.SelectedIndex < 0 && cmbPolaczenie.Items.Count > 0) {
				cmbPolaczenie.SelectedIndex = 0;
			}
		}

		private void butPolaczenia_Click(object sender, EventArgs e) {
			using (dlgLista dlg = new dlgLista(cmbPolaczenie.Text, 0, false)) {
				dlg.ShowDialog(this);
			}
			// Reselects by the text chosen before the list opened; if that entry no longer exists,
			// the first one is chosen instead.
			PolaczeniaWczytaj(cmbPolaczenie.Text);
		}
	}
}
