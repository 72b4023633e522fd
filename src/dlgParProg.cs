/*
 * Lets the user edit program settings kept in the user registry, opening on the tab page the
 * caller chooses. The constructor copies the current ParProg values into the controls. The OK
 * handler writes every control back through FunReg.ProgSubKeySave, into the root and the "Widok",
 * "Menu użytkownika" and "Skaner" sections. It then calls ParProg.OdczytUser, so ParProg holds
 * what was just saved. Picking another scanner mid-dialog reloads the scan controls through
 * SkanerPokaz.
 */
using System;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Parametry programu w rejestrach użytkownika (czytane przez ParProg.OdczytUser): strona 0 -
    /// ogólne i widok, 1 - wygląd menu użytkownika, 2 - skaner.
    /// </summary>
    public partial class dlgParProg : Form
    {
        public dlgParProg(int par_strona)
        {
            InitializeComponent();
            tabParProg.SelectedIndex = par_strona;

            cmbokno.SelectedItem = ParProg.OknoProgramu;
            cmbstyl.SelectedItem = ParProg.ToolStyl;
            cbwidmenu.Checked = ParProg.WidokLeweMenu;
            cbwidpasek.Checked = ParProg.WidokPasekNarzedziowy;
            cbwidstatus.Checked = ParProg.WidokLiniaStatusu;

            cbslowniki.Checked = ParProg.TreeMenuSloPokaz;
            cbwidoki.Checked = ParProg.TreeMenuWidPokaz;
            cbdokumenty.Checked = ParProg.TreeMenuDokPokaz;
            cbwyodrebnij.Checked = ParProg.TreeMenuWyodrebnij;
            cbopcjemoje.Checked = ParProg.TreeMenuMojeOpcje;
            cbopcjeinnych.Checked = ParProg.TreeMenuInniOpcje;
            cbopcjegrup.Checked = ParProg.TreeMenuGrupyOpcje;
            cbstatusymoje.Checked = ParProg.TreeMenuMojeStatusy;
            cbstatusyinnych.Checked = ParProg.TreeMenuInniStatusy;
            cbdogrupy.Checked = ParProg.TreeMenuMojeDoGrupy;
            cbmagrupy.Checked = ParProg.TreeMenuMojeMaGrupy;
            cbliczbamoich.Checked = ParProg.TreeMenuMojeLiczba;
            cbliczbainnych.Checked = ParProg.TreeMenuInniLiczba;
            cbliczbagrup.Checked = ParProg.TreeMenuGrupyLiczba;
            cbliczbadogrup.Checked = ParProg.TreeMenuMojeDoLiczba;
            cbliczbamagrup.Checked = ParProg.TreeMenuMojeMaLiczba;
            cbliczbamoichstat.Checked = ParProg.TreeMenuMojeStatusyLiczba;
            cbliczbainnychstat.Checked = ParProg.TreeMenuInniStatusyLiczba;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // stored width and refresh values must fit the ranges set on these controls.
            numszerokosc.Value = ParProg.TreeMenuSzerokosc;
            numodswiez.Value = ParProg.TreeMenuAutoOdswiez;

            txtskaner.Text = ParProg.SkanerNazwa;
            // The scanner ID has no control of its own, so it is held in skaner_id until OK writes
            // it back.
            skaner_id = ParProg.SkanerID;
            // SkanerPokaz sets only colour, DPI, brightness and contrast; format and compression
            // are set here alone, so choosing another scanner leaves them unchanged.
            SkanerPokaz();
            cmbformat.SelectedItem = ParProg.SkanerPlikFormat;
            numkompresja.Value = Convert.ToDecimal(ParProg.SkanerKompresja);
        }

        #region ZmiennePrywatne...................................................
        /// <summary>
        /// ID of the chosen scanner, taken from ParProg on open and from FunSkan.aktSkanerID after
        /// a new choice, and saved under "ID".
        /// </summary>
        private string skaner_id;
        #endregion

        /// <summary>
        /// Parametry skanowania (ParProg), także odczytane z urządzenia przy wyborze skanera.
        /// Jasność i kontrast zapisywane są w setkach wartości urządzenia (FunSkan).
        /// </summary>
        private void SkanerPokaz()
        {
            // Indeks 4 (tekst) odczytany z urządzenia to pozycja "czarno-biały" (3).
            cmbkolor.SelectedIndex = Math.Min(ParProg.SkanerKolorIndex, 3);
            cmbdpi.Text = ParProg.SkanerDPI;
            // The shown value is the stored one divided by 100: a stored 5000 appears as 50, and
            // OK multiplies it back to 5000.
            numjasnosc.Value = ParProg.SkanerJasnosc / 100;
            numkontrast.Value = ParProg.SkanerKontrast / 100;
        }

        /// <summary>
        /// Pola wyboru grupy zapisane jako "1"/"0" pod nazwami z ich Tag.
        /// </summary>
        private static void ZapiszPola(string sekcja, Control grupa)
        {
            // Each value is keyed by its Tag, so control order does not matter, but every control
            // in the group must be a CheckBox with a non-null Tag, or the cast or ToString throws.
            foreach (CheckBox pole in grupa.Controls)
                FunReg.ProgSubKeySave(sekcja, pole.Tag.ToString(), Convert.ToInt16(pole.Checked).ToString());
        }

        private void butSkanWybierz_Click(object sender, EventArgs e)
        {
            string nazwa = FunSkan.Wybierz();
            // An empty name means no scanner was chosen; the current scanner and its settings stay
            // as they were.
            if (nazwa.Length > 0)
            {
                txtskaner.Text = nazwa;
                skaner_id = FunSkan.aktSkanerID;
                SkanerPokaz();
            }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // These two values go under an empty section name, unlike the rest.
            FunReg.ProgSubKeySave("", "Okno programu", cmbokno.Text);
            FunReg.ProgSubKeySave("", "Styl toolbox", cmbstyl.Text);
            ZapiszPola("Widok", groupWidok);

            string sekcja = "Menu użytkownika";
            ZapiszPola(sekcja, groupPokaz);
            ZapiszPola(sekcja, groupLiczba);
            FunReg.ProgSubKeySave(sekcja, "Szerokosc", Convert.ToInt32(numszerokosc.Value).ToString());
            FunReg.ProgSubKeySave(sekcja, "Automatycznie odswiez", Convert.ToInt32(numodswiez.Value).ToString());

            sekcja = "Skaner";
            FunReg.ProgSubKeySave(sekcja, "Nazwa", txtskaner.Text);
            FunReg.ProgSubKeySave(sekcja, "ID", skaner_id);
            FunReg.ProgSubKeySave(sekcja, "DPI", cmbdpi.Text);
            FunReg.ProgSubKeySave(sekcja, "Kolor index", cmbkolor.SelectedIndex.ToString());
            // Brightness 50 becomes 5000 here; Convert.ToInt32 rounds any fraction to the nearest
            // integer, ties to even.
            FunReg.ProgSubKeySave(sekcja, "Jasność", Convert.ToInt32(numjasnosc.Value * 100).ToString());
            FunReg.ProgSubKeySave(sekcja, "Kontrast", Convert.ToInt32(numkontrast.Value * 100).ToString());
            FunReg.ProgSubKeySave(sekcja, "Format pliku", cmbformat.Text);
            FunReg.ProgSubKeySave(sekcja, "Kompresja", Convert.ToInt32(numkompresja.Value).ToString());

            // Must come after all the saves, because it reloads ParProg from the registry so the
            // rest of the program sees the new values.
            ParProg.OdczytUser();
            this.DialogResult = DialogResult.OK;
        }
    }
}
