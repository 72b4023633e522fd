/*
 * Sets up the documents grid's context menu from the selected rows, the register's circulation
 * mode and the current user, and changes the circulation state of the selected documents.
 * mnuFORMS_Opening copies the toolbar buttons' state, hides every workflow item, then shows only
 * those that the mode letter in ParRej.rej_obieg or the selected row's user columns allow. The
 * receive and withdraw items call ObiegZmien. ObiegZmien runs DokumentObiegZmien for each selected
 * row in its own transaction, commits and calls FunProg.PowiadomieniaEmail when a row succeeds,
 * stops at the first refusal, and afterwards refreshes the tree counts and the grid.
 */
using System;
using System.Windows.Forms;

namespace DMSForms
{
    public partial class karFORMS : Form
    {
        private void mnuFORMS_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mnuFORMSNowy.Enabled = butKarNowy.Enabled;
            mnuFORMSEdycja.Enabled = butKarEdycja.Enabled;
            mnuFORMSPodglad.Enabled = butKarPodglad.Enabled;
            mnuFORMSEdycja.Visible = butKarEdycja.Visible;
            mnuFORMSPodglad.Visible = butKarPodglad.Visible;
            mnuFORMSUsun.Enabled = butKarUsun.Enabled;
            // Each opening starts from a state with every workflow item hidden, so items shown on
            // an earlier opening do not carry over; the branches below only switch items on.
            mnuFORMSOdbior.Visible = false;
            mnuFORMSObiegSugerowany.Visible = false;
            mnuFORMSWycofaj.Visible = false;
            mnuFORMSArchiwum.Visible = false;
            mnuFORMSAnuluj.Visible = false;
            mnuFORMSZakoncz.Visible = false;
            mnuFORMSDysponuj.Visible = false;
            mnuFORMSSep1.Visible = false;
            mnuFORMSPrzejmij.Visible = false;
            mnuFORMSPonow.Visible = false;
            mnuFORMSKopiujWiersze.Enabled = gridFORMS.SelectedRows.Count > 0;
            // The mode branches apply only when the register is assigned to the current user.
            // Otherwise, with exactly one row selected, the row-based check further down decides.
            if (ParRej.rej_obieg == "o" & ParRej.user_id == ParBaza.UserID)
            {
                mnuFORMSOdbior.Visible = true;
                mnuFORMSSep1.Visible = true;
                mnuFORMSOdbior.Text = "Potwierdzam odbiór - przyjmuję";
                if (gridFORMS.SelectedRows.Count > 1)
                {
                    mnuFORMSOdbior.Text = "Przyjmuję zaznaczone dokumenty";
                }
            }
            else if (ParRej.rej_obieg == "d" & ParRej.user_id == ParBaza.UserID)
            {
                mnuFORMSWycofaj.Visible = true;
                mnuFORMSSep1.Visible = true;
                mnuFORMSWycofaj.Text = "Wycofaj dyspozycję";
                if (gridFORMS.SelectedRows.Count > 1)
                {
                    mnuFORMSWycofaj.Text = "Wycofaj dyspozycje w dokumentach";
                }
            }
            else if (ParRej.rej_obieg == "m" & ParRej.user_id == ParBaza.UserID)
            {
                mnuFORMSDysponuj.Visible = true;
                mnuFORMSDysponuj.Enabled = true;
                mnuFORMSSep1.Visible = true;
                mnuFORMSDysponuj.Text = "Zadysponuj dokument";
                if (gridFORMS.SelectedRows.Count > 1)
                {
                    mnuFORMSDysponuj.Text = "Zadysponuj zaznaczone dokumenty...";
                }

                // Any submenu is cleared on each opening. The click handler is removed before it
                // is added, so it stays attached once no matter how often the menu opens with one
                // row selected.
                mnuFORMSDysponuj.DropDownItems.Clear();
                if (gridFORMS.SelectedRows.Count == 1)
                {
                    mnuFORMSDysponuj.Click -= FORMSDysponuj_Click;
                    mnuFORMSDysponuj.Click += FORMSDysponuj_Click;
                }
            }
            else if (gridFORMS.SelectedRows.Count == 1)
            {
                // The current user's symbol is compared with the row's u2__symbol and u3__symbol.
                // When it matches u2__symbol, a non-empty u3__symbol offers Wycofaj and an empty
                // one offers Dysponuj. When it matches only u3__symbol, Odbior is offered.
                string mSymString = gridFORMS.SelectedRows[0].Cells["u2__symbol"].Value.ToString();
                string do2SymString = gridFORMS.SelectedRows[0].Cells["u3__symbol"].Value.ToString();
                if (mSymString == ParBaza.UserSymbol)
                {
                    if (do2SymString.Length > 0)
                    {
                        mnuFORMSWycofaj.Visible = true;
                        mnuFORMSSep1.Visible = true;
                    }
                    else
                    {
                        mnuFORMSDysponuj.Visible = true;
                        mnuFORMSSep1.Visible = true;
                    }
                }
                else if (do2SymString == ParBaza.UserSymbol)
                {
                    mnuFORMSOdbior.Visible = true;
                    mnuFORMSSep1.Visible = true;
                }
            }

            if (gridFORMS.SelectedRows.Count == 1)
            {
                string user_id_ma = gridFORMS.SelectedRows[0].Cells["user_id_ma"].Value.ToString();
                string user_id_od = gridFORMS.SelectedRows[0].Cells["user_id_od"].Value.ToString();
                string user_id_do = gridFORMS.SelectedRows[0].Cells["user_id_do"].Value.ToString();
                string user_id_wpr = gridFORMS.SelectedRows[0].Cells["user_id_wpr"].Value.ToString();
                // UserDosNadrzedny is read as a comma-separated list, and wrapping it in commas
                // makes IndexOf match only a whole entry. For example, with "4n,7" and user_id_ma
                // "4", ",4n,7," contains ",4n," and the check passes, while user_id_ma "7" looks
                // for ",7n," and fails. The value "nadrzędny" passes for any row.
                if (("," + ParBaza.UserDosNadrzedny + ",").IndexOf("," + user_id_ma + "n,") >= 0 | ParBaza.UserDosNadrzedny == "nadrzędny")
                {
                    // Przejmij is offered only when the current user is neither user_id_do nor
                    // user_id_ma of the row.
                    if (user_id_do != ParBaza.UserID.ToString() & user_id_ma != ParBaza.UserID.ToString())
                    {
                        mnuFORMSPrzejmij.Visible = true;
                        mnuFORMSSep1.Visible = true;
                    }
                    if (user_id_ma != ParBaza.UserID.ToString())
                    {
                        mnuFORMSArchiwum.Visible = true;
                        mnuFORMSAnuluj.Visible = true;
                        mnuFORMSSep1.Visible = true;
                    }
                }

                if (ParBaza.UserAdmin)
                {
                    mnuFORMSObiegSugerowany.Visible = true;
                    mnuFORMSZakoncz.Visible = true;
                    mnuFORMSSep1.Visible = true;
                }

                // Ponow is offered for any single selected row, whatever the user's rights.
                mnuFORMSPonow.Visible = true;
            }
        }

        private void mnuFORMSOdbior_Click(object sender, EventArgs e)
        {
            ObiegZmien("odbior", true, true);
        }

        private void mnuFORMSWycofaj_Click(object sender, EventArgs e)
        {
            ObiegZmien("wycofaj", true, true);
        }

        /// <summary>
        /// par_opcja is passed unchanged to DokumentObiegZmien and to the notification call.
        /// odswiez_kartoteka enables the refresh afterwards, and zamknij_okno lets the form close
        /// when no rows remain selected.
        /// </summary>
        private void ObiegZmien(string par_opcja, bool zamknij_okno, bool odswiez_kartoteka)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Closing the menu and forcing a repaint makes the wait cursor appear before the
            // database work starts.
            mnuFORMS.Close();
            Update();
            string err_local_txt = "";
            string err_user_txt = "";
            System.Data.OleDb.OleDbConnection conn = null;
            System.Data.OleDb.OleDbTransaction trans = null;
            // Counts the committed rows; both the refresh and the closing of the form depend on it
            // being above zero.
            int csel_num_ok = 0;
            long _for_id;
            int _dok_wersja;
            foreach (DataGridViewRow rw in gridFORMS.SelectedRows)
            {
                try
                {
                    // The cells are unboxed as long and int, so any other stored type throws
                    // InvalidCastException, which the catch below handles.
                    _for_id = (long)rw.Cells["for_id"].Value;
                    _dok_wersja = (int)rw.Cells["dok_wersja"].Value;
                    // TransBegin fills conn and trans through ref for each row, so each row
                    // commits or rolls back on its own.
                    FunBaza.TransBegin(ref conn, ref trans);
                    if (DokumentObiegZmien(_for_id, _dok_wersja, par_opcja, ParBaza.UserID, conn, trans, ref err_local_txt, ref err_user_txt))
                    {
                        trans.Commit();
                        conn.Close();
                        // The notification is sent only after the commit, so a rolled-back change
                        // never triggers it.
                        FunProg.PowiadomieniaEmail(this, par_opcja, _for_id);
                        csel_num_ok = csel_num_ok + 1;
                    }
                    else
                    {
                        // Rolls back only while the transaction is still bound to a connection.
                        if (trans.Connection != null)
                        {
                            trans.Rollback();
                        }

                        if (err_user_txt.Length > 0)
                        {
                            MessageBox.Show(this, err_user_txt, "Błąd dyspozycji dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        // The first refused row ends the loop. Rows already committed stay
                        // committed, and rows after it are not attempted.
                        break;
                    }
                }
                catch (Exception err)
                {
                    // After an exception the row is rolled back and reported, and the connection
                    // is closed. There is no break here, so the loop goes on to the next selected
                    // row.
                    if (trans != null && trans.Connection != null)
                    {
                        trans.Rollback();
                    }

                    FunSys.ErrorHandler(err, "Błąd zapisywania dyspozycji dokumentu.", err_local_txt);
                    if (conn != null)
                    {
                        conn.Close();
                        conn.Dispose();
                    }
                }
            }
            // Releases the connection and transaction left from the last row the loop processed.
            if ((conn != null))
            {
                conn.Close();
                conn.Dispose();
                trans.Dispose();
            }

            if (csel_num_ok > 0 & odswiez_kartoteka)
            {
                FunProg.TreeMenuLiczbaDokumentowOdswiez(akt_treemenu);
                // The grid is refreshed with the for_id of the first row still selected.
                long for_id = (long)gridFORMS.SelectedRows[0].Cells["for_id"].Value;
                KartotekaOdswiez(for_id, false);
            }

            // The form closes only when at least one row succeeded and the refreshed grid has no
            // selected rows.
            if (csel_num_ok > 0 & gridFORMS.SelectedRows.Count == 0 & zamknij_okno)
            {
                butAnuluj_Click(null, new EventArgs());
            }
            Cursor.Current = Cursors.Default;
        }
    }
}
