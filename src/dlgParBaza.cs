/*
 * Edits the db_parametry rows grouped by section. Load first refreshes the parameters through
 * ParBaza, then reads every row except the SMTP password and the report logo into one DataTable. A
 * DataView over that table, filtered per section, feeds the grid, and the list gets one entry per
 * distinct section. The password and logo are edited in group boxes shown only for their own
 * sections, and a logo change is held in two fields until OK. OK writes back only modified rows,
 * the password if it differs, and the logo if it changed.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Parametry bazy (db_parametry) czytane przez ParBaza.OdczytUser i OdczytRaport, według sekcji
    /// (Forms, Raport, Rejestr, SMTP); hasło SMTP zapisywane zakodowane, logo raportu w kolumnie
    /// obraz. Po zapisie ParBaza odczytuje parametry ponownie.
    /// </summary>
    public partial class dlgParBaza : Form
    {
        // Tryb i panel okna głównego nie są używane.
        public dlgParBaza(string par_tryb, Panel par_panel)
        {
            InitializeComponent();
        }

        #region ZmiennePrywatne...................................................
        /// <summary>
        /// Holds every editable parameter row; the RowState of each row tells butOK_Click which
        /// rows the user changed.
        /// </summary>
        private DataTable tablica = new DataTable("db_parametry");
        /// <summary>
        /// View bound to the grid; its RowFilter changes per section while the table keeps every
        /// row.
        /// </summary>
        private DataView widok;
        private byte[] logo_dane;        // nowe logo; null - usunięte
        /// <summary>
        /// Separates "unchanged" from "removed", since logo_dane is null in both cases.
        /// </summary>
        private bool logo_zmiana = false;
        #endregion

        private void dlgParBaza_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Odczyt zapisuje brakujące parametry z opisem i wartością domyślną.
            ParBaza.OdczytUser(ParBaza.UserLogin);
            ParBaza.OdczytRaport();
            try
            {
                // OleDb binds "?" placeholders by position, so the parameter names are ignored:
                // the first value excludes the password row and the second excludes the logo row.
                using (OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT nazwa, sekcja, opis, wartosc FROM db_parametry WHERE nazwa <> ? And nazwa <> ? ORDER BY sekcja, nazwa", ParBaza.BazaConStr))
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@haslo", "SMTPHaslo");
                    adapter.SelectCommand.Parameters.AddWithValue("@logo", "RaportLogo");
                    adapter.Fill(tablica);
                }
            }
            catch (Exception err)
            {
                // After an error the table stays empty and the dialog still opens, with no
                // sections.
                FunSys.ErrorHandler(err, "Błąd odczytu parametrów", "");
            }
            widok = new DataView(tablica);
            gridParametry.DataSource = widok;
            // Rows arrive ordered by sekcja, so sections are listed in that order, each once.
            foreach (DataRow wiersz in tablica.Rows)
            {
                if (!lstSekcje.Items.Contains(wiersz["sekcja"].ToString()))
                    lstSekcje.Items.Add(wiersz["sekcja"].ToString());
            }
            txtsmtphaslo.Text = ParBaza.SMTPHaslo;
            picLogo.Image = ParBaza.RaportLogo;
            // Setting the index fires lstSekcje_SelectedIndexChanged, which applies the first
            // filter; without it the grid would show all sections at once.
            if (lstSekcje.Items.Count > 0)
                lstSekcje.SelectedIndex = 0;
            Cursor.Current = Cursors.Default;
        }

        private void lstSekcje_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edycja wartości kończona przed zmianą sekcji, zanim wiersze się zmienią.
            gridParametry.EndEdit();
            BindingContext[widok].EndCurrentEdit();
            string sekcja = lstSekcje.Text;
            // Quotes are doubled so a section name containing ' still gives a valid filter; for
            // example, a'b becomes 'a''b'.
            widok.RowFilter = "sekcja = '" + sekcja.Replace("'", "''") + "'";
            // Hasło SMTP i logo raportu pod listą swojej sekcji.
            grpHaslo.Visible = sekcja == "SMTP";
            grpLogo.Visible = sekcja == "Raport";
        }

        private void butLogoWczytaj_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Logo raportu";
                dlg.Filter = "Obrazy (*.png;*.jpg;*.jpeg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp|Wszystkie pliki (*.*)|*.*";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    byte[] dane = File.ReadAllBytes(dlg.FileName);
                    // Image.FromStream checks that the bytes form an image before anything is
                    // stored; the raw bytes, not the Image, are what OK writes to the obraz
                    // column.
                    picLogo.Image = Image.FromStream(new MemoryStream(dane));
                    logo_dane = dane;
                    logo_zmiana = true;
                }
                catch (Exception err)
                {
                    // A file that can't be read or decoded leaves the shown logo and both logo
                    // fields unchanged.
                    FunSys.ErrorHandler(err, "Błąd odczytu obrazu", dlg.FileName);
                }
            }
        }

        private void butLogoUsun_Click(object sender, EventArgs e)
        {
            picLogo.Image = null;
            logo_dane = null;
            logo_zmiana = true;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            gridParametry.EndEdit();
            BindingContext[widok].EndCurrentEdit();
            // Only edited rows are written; the first failed update stops the save and leaves the
            // dialog open.
            foreach (DataRow wiersz in tablica.Rows)
            {
                if (wiersz.RowState == DataRowState.Modified && !FunBaza.ExecuteNonQuery("UPDATE db_parametry SET wartosc = ? WHERE nazwa = ?", wiersz["wartosc"].ToString(), wiersz["nazwa"]))
                    return;
            }
            // The text is compared with the value it was loaded from, and it is written encoded
            // only when it differs.
            if (txtsmtphaslo.Text != ParBaza.SMTPHaslo)
                FunBaza.ExecuteNonQuery("UPDATE db_parametry SET wartosc = ? WHERE nazwa = ?", FunHas.HasloKoduj(txtsmtphaslo.Text, "KEY_PLACEHOLDER"), "SMTPHaslo");
            if (logo_zmiana)
            {
                // Wiersz logo powstaje przy pierwszym zapisie.
                FunBaza.ParametrRejOdczyt("RaportLogo", "Raport", "Logo raportu", "");
                // Writes the bytes read from the file, or null after Usuń was pressed.
                FunBaza.ExecuteNonQuery("UPDATE db_parametry SET obraz = ? WHERE nazwa = ?", logo_dane, "RaportLogo");
                // OdczytRaport zostawia poprzednie logo, gdy w bazie go nie ma.
                ParBaza.RaportLogo = null;
            }
            // Rereading after all the writes makes ParBaza hold the saved values, including a
            // removed logo.
            ParBaza.OdczytUser(ParBaza.UserLogin);
            ParBaza.OdczytRaport();
            Cursor.Current = Cursors.Default;
            this.DialogResult = DialogResult.OK;
        }
    }
}
