using System;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// O programie: wersja, licencja, bieżąca baza i użytkownik, kontakt z producentem.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filled once on load, so license, database or user changes made while this window stays
        /// open are not shown.
        /// </summary>
        private void frmAbout_Load(object sender, EventArgs e)
        {
            // Name and version come from the assembly's attributes, separately from
            // ParProg.ProgramWersja.
            labProgram.Text = Application.ProductName + " " + Application.ProductVersion;
            labWersja.Text = ParProg.ProgramWersja;
            labLicencja.Text = ParProg.LicencjaStatus;
            labFirma.Text = ParProg.LicencjaFirma;
            labKod.Text = ParProg.LicencjaKod;
            labLiczba.Text = ParProg.LicencjaLiczba.ToString();
            labDatado.Text = FunLic.Data(ParProg.LicencjaDatado);
            labBaza.Text = ParBaza.BazaPolaczenie;
            labUser.Text = ParBaza.UserNazwa;
            labKontakt.Text = "dms@vendor.example";
            labStrona.Text = ParProg.UpdateStrona;
        }
    }
}
