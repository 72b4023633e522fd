/*
 * Lets the user copy documents from another saved connection into the current database. The Load
 * handler fills the source list with every saved connection except the current one, and fills the
 * register list with an extra "(wszystkie)" entry whose value is 0. The OK handler turns the
 * chosen register into a WHERE condition with at most one positional parameter and passes both
 * connection strings to FunArch.DokumentyKopiuj. The dialog closes with OK only when the copy
 * throws nothing; an error leaves it open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Import dokumentów (for_dokumenty z częściami) z innej zapisanej bazy do bieżącej, wszystkich
    /// albo jednego rejestru; dokumenty, które już są w bieżącej bazie, są pomijane. Obie bazy mają
    /// strukturę FunBaza.BazaUtworz.
    /// </summary>
    public partial class dlgImport : Form
    {
        public dlgImport()
        {
            InitializeComponent();
        }

        private void dlgImport_Load(object sender, EventArgs e)
        {
            BazyWczytaj(cmbBaza);
            FunBaza.ComboBoxPopulate(cmbRejestr, "SELECT rej_id, nazwa FROM for_rejestry ORDER BY nazwa", "(wszystkie)", "0");
            cmbRejestr.SelectedIndex = 0;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Zapisane połączenia oprócz bieżącego.
        /// </summary>
        public static void BazyWczytaj(ComboBox cmb)
        {
            string[] katalogi = new string[0];
            FunReg.BaseKeyEnum(ref katalogi);
            foreach (string katalog in katalogi)
            {
                // Leaves out the connection the program is using now, so the source can't be the
                // target. The comparison is case-sensitive, unlike the one in dlgLogin.
                if (katalog != ParBaza.BazaPolaczenie)
                    cmb.Items.Add(katalog);
            }
            // With no other saved connection the list stays empty and unselected, and butOK_Click
            // then shows a warning instead of importing.
            if (cmb.Items.Count > 0)
                cmb.SelectedIndex = 0;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            if (cmbBaza.SelectedIndex < 0)
            {
                MessageBox.Show(this, "Wybierz bazę danych, z której importowane są dokumenty.", "Import danych", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // "1 = 1" keeps the condition valid with no parameters when "(wszystkie)" is chosen,
            // because its value "0" converts to 0. For example, register 7 gives "d.rej_id = ?"
            // with parameters [7].
            string warunek = "1 = 1";
            List<object> parametry = new List<object>();
            if (Convert.ToInt32(cmbRejestr.SelectedValue) > 0)
            {
                warunek = "d.rej_id = ?";
                parametry.Add(Convert.ToInt32(cmbRejestr.SelectedValue));
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The source connection string is built from the chosen saved connection name, and
                // the target is the current connection. The count of the returned collection is
                // shown as the number of imported documents.
                int liczba = FunArch.DokumentyKopiuj(FunBaza.PolaczenieTekst(cmbBaza.Text), ParBaza.BazaConStr, warunek, parametry.ToArray()).Count;
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, "Zaimportowano dokumentów: " + liczba.ToString() + ".", "Import danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult closes the modal dialog with OK; the error path below
                // leaves it open so another source can be tried.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception err)
            {
                Cursor.Current = Cursors.Default;
                FunSys.ErrorHandler(err, "Błąd importu danych", cmbBaza.Text);
            }
        }
    }
}
