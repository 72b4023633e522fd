/*
 * Moves documents with a finished workflow that were registered before a chosen date, optionally
 * only from one register, out of the current database into the saved connection chosen as the
 * archive. On load the dialog fills the archive and register lists and sets a default date. On OK
 * it builds a WHERE fragment with "?" placeholders and a parameter list in the same order.
 * FunArch.DokumentyKopiuj copies the matching documents and returns their ids. Only those ids are
 * then deleted from the current database, all in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Archiwizacja: dokumenty z zakończonym obiegiem, zarejestrowane przed podaną datą (wszystkie
    /// albo jednego rejestru), są kopiowane z częściami do bazy archiwum (inne zapisane
    /// połączenie o strukturze FunBaza.BazaUtworz) i usuwane z bieżącej bazy. Dokument, który już
    /// jest w archiwum, zostaje w bieżącej bazie.
    /// </summary>
    public partial class dlgArchiw : Form
    {
        public dlgArchiw()
        {
            InitializeComponent();
        }

        private void dlgArchiw_Load(object sender, EventArgs e)
        {
            dlgImport.BazyWczytaj(cmbBaza);
            // The "(wszystkie)" entry with value "0" comes first, so index 0 selects it; a value
            // of 0 means no register condition is added in butOK_Click.
            FunBaza.ComboBoxPopulate(cmbRejestr, "SELECT rej_id, nazwa FROM for_rejestry ORDER BY nazwa", "(wszystkie)", "0");
            cmbRejestr.SelectedIndex = 0;
            // The default cutoff is 1 January of the current year, so by default only documents
            // registered in earlier years qualify.
            dtpData.Value = new DateTime(DateTime.Today.Year, 1, 1);
            Cursor.Current = Cursors.Default;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            if (cmbBaza.SelectedIndex < 0)
            {
                MessageBox.Show(this, "Wybierz bazę danych archiwum.", "Archiwizacja danych", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // No is the default button, so pressing Enter does not start the move.
            if (MessageBox.Show(this, "Dokumenty z zakończonym obiegiem zarejestrowane przed " + dtpData.Value.ToShortDateString() + " zostaną przeniesione do bazy " + cmbBaza.Text + " i usunięte z bieżącej bazy. Przenieść dokumenty?",
                "Archiwizacja danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // The condition uses the alias d. OleDb binds "?" by position, so each value added to
            // parametry must follow the order of the placeholders.
            string warunek = "d.dok_obieg_end = 1 And d.rej_data < ?";
            List<object> parametry = new List<object>();
            // Date drops the time of day, and the comparison is strict. With a cutoff of
            // 2024-01-01, a document from 2023-12-31 qualifies and one from 2024-01-01 does not.
            parametry.Add(dtpData.Value.Date);
            if (Convert.ToInt32(cmbRejestr.SelectedValue) > 0)
            {
                warunek += " And d.rej_id = ?";
                parametry.Add(Convert.ToInt32(cmbRejestr.SelectedValue));
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Only ids in the returned set are deleted, so a document the copy step leaves out
                // stays in the current database.
                HashSet<long> dokumenty = FunArch.DokumentyKopiuj(ParBaza.BazaConStr, FunBaza.PolaczenieTekst(cmbBaza.Text), warunek, parametry.ToArray());
                DokumentyUsun(dokumenty);
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, "Przeniesiono do archiwum dokumentów: " + dokumenty.Count.ToString() + ".", "Archiwizacja danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception err)
            {
                Cursor.Current = Cursors.Default;
                FunSys.ErrorHandler(err, "Błąd archiwizacji danych", cmbBaza.Text);
            }
        }

        /// <summary>
        /// Usunięcie dokumentów z częściami z bieżącej bazy, w jednej transakcji.
        /// </summary>
        private static void DokumentyUsun(IEnumerable<long> par_dokumenty)
        {
            OleDbConnection con = null;
            OleDbTransaction tran = null;
            // TransBegin fills both con and tran through ref; every DELETE below runs on them.
            FunBaza.TransBegin(ref con, ref tran);
            try
            {
                foreach (long for_id in par_dokumenty)
                {
                    // The table list is walked back to front, the reverse of its declared order.
                    for (int i = FunArch.TabliceDokumentu.Length - 1; i >= 0; i--)
                    {
                        OleDbCommand cmd = new OleDbCommand("DELETE FROM " + FunArch.TabliceDokumentu[i] + " WHERE for_id = ?", con, tran);
                        cmd.Parameters.AddWithValue("@for_id", for_id);
                        cmd.ExecuteNonQuery();
                    }
                }
                // The commit comes after every document, so one failed DELETE rolls back all
                // deletions.
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
                throw;
            }
            finally
            {
                con.Close();
            }
        }
    }
}
