using System;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Aktywacja licencji: stan licencji, wpis i zapis kodu aktywacyjnego stanowiska, który
    /// sprawdza usługa licencji producenta.
    /// </summary>
    public partial class dlgDemo : Form
    {
        /// <summary>
        /// par_tryb: znany jest tylko "aktywacja" (menu Pomoc i FunLic.Sprawdz).
        /// </summary>
        public dlgDemo(string par_tryb)
        {
            InitializeComponent();
        }

        private void dlgDemo_Load(object sender, EventArgs e)
        {
            txtkod.Text = ParProg.LicencjaKod;
            StanPokaz();
        }

        // stan licencji z ParProg
        private void StanPokaz()
        {
            labStatus.Text = ParProg.LicencjaStatus;
            labWersja.Text = (ParProg.ProgramWersja + " " + ParProg.LicencjaWersja).Trim();
            labFirma.Text = ParProg.LicencjaFirma;
            labStanowisko.Text = ParProg.LicencjaStanowisko;
            labKlucz.Text = ParProg.LicencjaKlucz;
            labData.Text = FunLic.Data(ParProg.LicencjaData) + " - " + FunLic.Data(ParProg.LicencjaDatado);
            labLiczba.Text = ParProg.LicencjaLiczba.ToString();
        }

        // zapis kodu na stanowisku i odpowiedź usługi licencji
        private void butAktywuj_Click(object sender, EventArgs e)
        {
            ParProg.LicencjaKod = txtkod.Text.Trim();
            FunReg.StanKeySave("Kod aktywacyjny", ParProg.LicencjaKod);
            bool jest = FunLic.Zapytaj();
            StanPokaz();
            MessageBox.Show(this, ParProg.LicencjaStatus, "Aktywacja licencji", MessageBoxButtons.OK, jest ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation);
        }
    }
}
