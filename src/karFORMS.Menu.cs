/*
 * Menu, grid and filter event handlers for the document form. Most handlers read the selected row
 * of gridFORMS and work through shared form state (ParDok, ParProg, butZastosuj, the split
 * container and the blok_start flag). The circulation handlers ask the user to confirm and then
 * hand a mode string to ObiegZmien. The other handlers save or reset the layout in the registry,
 * open a graphic printout, reload a document into the editor, or let arrow keys in grid combo
 * cells skip hidden rows. The three static strings hold the SELECT, WHERE and ORDER BY parts of
 * the document list query.
 */
namespace DMSForms
{
    using System;
    using DMSForms.Properties;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using CoolPrintPreview;

    public partial class karFORMS : Form
    {
        /// <summary>
        /// Joins each document to its register and its document type. Five LEFT JOINs to db_users
        /// add the symbol for each user role, and they keep documents whose user ids are null.
        /// REPLACE turns CR LF in dok_pole1 to dok_pole5 into ", " so multi-line fields show on one
        /// line. xobieg joins the step and the maximum as text, so dok_obieg 2 and dok_obieg_max 5
        /// give "2/5".
        /// </summary>
        public static string komSELECT = "SELECT DISTINCT d.for_id, d.rej_order As rej_order, d.rej_id, d.dok_id, r.symbol As r__symbol, d.rej_numer, d.rej_data, d.dok_obieg, CONVERT(nvarchar(10), d.dok_obieg) + '/' + CONVERT(nvarchar(10), d.dok_obieg_max) as xobieg, d.dok_wersja, sd.symbol as sd__symbol, sd.nazwa as sd__nazwa, d.dok_numer, d.dok_data, REPLACE(d.dok_pole1,NCHAR(13)+NCHAR(10),', ') AS dok_pole1, REPLACE(d.dok_pole2,NCHAR(13)+NCHAR(10),', ') AS dok_pole2, REPLACE(d.dok_pole3,NCHAR(13)+NCHAR(10),', ') AS dok_pole3, REPLACE(d.dok_pole4,NCHAR(13)+NCHAR(10),', ') AS dok_pole4, REPLACE(d.dok_pole5,NCHAR(13)+NCHAR(10),', ') AS dok_pole5, u0.symbol As u0__symbol, u1.symbol As u1__symbol, u2.symbol As u2__symbol, u3.symbol As u3__symbol, u4.symbol As u4__symbol, d.user_id_wpr, d.user_id_od, d.user_id_ma, d.user_id_do FROM for_dokumenty As d JOIN for_rejestry As r ON d.rej_id = r.rej_id JOIN slo_dokumenty As sd ON d.dok_id = sd.dok_id LEFT JOIN db_users As u0 ON d.user_id_wpr = u0.user_id LEFT JOIN db_users As u1 ON d.user_id_od = u1.user_id LEFT JOIN db_users As u2 ON d.user_id_ma = u2.user_id LEFT JOIN db_users As u3 ON d.user_id_do = u3.user_id LEFT JOIN db_users As u4 ON d.user_id_wim = u4.user_id ";
        /// <summary>
        /// The condition 1 = 1 is always true, so later conditions can each start with AND without
        /// treating the first one differently.
        /// </summary>
        public static string komWHERE = " WHERE 1 = 1 ";
        /// <summary>
        /// Newest register date comes first, and rej_order descending breaks ties between rows with
        /// the same date.
        /// </summary>
        private static string komORDER = " ORDER BY d.rej_data DESC, d.rej_order DESC";

        /// <summary>
        /// The confirmation defaults to No (Button2), so pressing Enter by accident does not unlock
        /// the fields. On Yes the fields are read again with the final argument true.
        /// </summary>
        private void mnuWygladEdycjaTresci_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(this, "Pola treści dokumentu zostaną odblokowane do edycji. Dokonanie zmian treści dokumentu zostanie odnotowane w czasie zapisu. Odblokować edycję pól dokumentu?", "Edycja dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Saves the apply button state before the re-read, so the pending-changes state is
                // restored whatever the re-read does to the button.
                bool x = butZastosuj.Enabled;
                this.DokumentPolaOdczyt(ParDok.for_id, ParDok.dok_id, ParDok.dok_obieg, true);
                gridPola.Tag = "modyfikacja";
                butZastosuj.Enabled = x;
            }
        }

        /// <summary>
        /// Yes stores the flag "Ustaw" = 1 with the two widths under the "Dokument" subkey. No
        /// stores "Ustaw" = 0 and resets the current session. Cancel changes nothing.
        /// </summary>
        private void mnuWygladZapisz_Click(object sender, EventArgs e)
        {
            string wartosc = "Dokument";
            System.Windows.Forms.DialogResult zwrot = System.Windows.Forms.MessageBox.Show(this, "Zapamiętany zostanie wygląd okna dokumentu. Zapisana zostanie szerokość okna oraz szerokość kolumny nazw pól dokumentu.\n[Tak] - zapamiętać wygląd listy\n[Nie] - przywrócić ustawienia standardowe\n[Anuluj] - rezygnacja z operacji", "Wygląd okna dokumentu", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (zwrot == System.Windows.Forms.DialogResult.Yes)
            {
                FunReg.ProgSubKeySave(wartosc, "Ustaw", "1");
                FunReg.ProgSubKeySave(wartosc, "Szerokość kolumny parametrów", gridPola.Columns["colParNazwa"].Width.ToString());
                // The value saved under the window-width key is the splitter distance, not the
                // form width.
                FunReg.ProgSubKeySave(wartosc, "Szerokość okna", splitFORMS.SplitterDistance.ToString());
            }
            else if (zwrot == System.Windows.Forms.DialogResult.No)
            {
                FunReg.ProgSubKeySave(wartosc, "Ustaw", "0");
                // Clearing the in-memory values lets UstawDokumentWidok apply the standard layout
                // at once, without reading the registry again.
                ParProg.DokOknoUstaw = false;
                ParProg.DokOknoSzerokosc = 0;
                ParProg.DokOknoSzerKolPola = 0;
                this.UstawDokumentWidok();
            }
        }

        private void menuObrazDrukuj_Click(object sender, EventArgs e)
        {
            this.WydrukGrafika("dokument");
        }

        /// <summary>
        /// Does nothing unless temporary attachment files exist. It hides the list toolbar,
        /// collapses the second panel, fills the report parameters and opens the print panel.
        /// </summary>
        private void WydrukGrafika(string opcja_from)
        {
            string[] PlikiFiltr = this.PlikiTmpZalacznika();
            if (PlikiFiltr.Length > 0)
            {
                butAnuluj.Focus();
                toolKartoteka.Visible = false;
                splitFORMS.Panel2Collapsed = true;
                // The local is declared without new, so C# requires every field to be assigned
                // before it is passed on. Any field added to ParametryRaportu must also be
                // assigned here.
                ParametryRaportu raport;
                raport.raprodzaj = "grafika";
                raport.rapnazwa = "Grafika";
                raport.rej_id = ParRej.rej_id;
                raport.dok_id = ParDok.for_id;
                raport.dok_szablon = "";
                // Needs at least one selected item in lstPliki with a fourth subitem, otherwise
                // indexing throws. rej_nrdo receives the path of the first temporary file.
                raport.rej_nrod = lstPliki.SelectedItems[0].SubItems[3].Text;
                raport.rej_nrdo = PlikiFiltr[0];
                raport.rej_docs = "";
                // The preview box Tag must be set before this runs, because ToString on a null Tag
                // throws.
                raport.raptytul = pboxPodglad.Tag.ToString();
                raport.karnazwa = this.Name;
                raport.kartreepath = akt_treemenu.SelectedNode.FullPath;
                // Passes the list's current SQL so the print panel gets the same query the list
                // uses.
                raport.karkomenda = adapter.SelectCommand.CommandText;
                raport.karokno = this;
                raport.rapfiltr = "";
                FunSys.ZasobnikWydrukOtworz(pan_panel, pan_wczytaj, this, opcja_from, raport, false);
                pan_panel.Visible = true;
                pan_wczytaj.Parent.Update();
                this.Update();
            }
        }

        private void mnuFORMSObiegSugerowany_Click(object sender, EventArgs e)
        {
            // The cast expects user_id_ma to hold an int; a DBNull value throws here. The same
            // lookup of the current holder is repeated in each circulation handler below.
            int id_ma = (int)gridFORMS.SelectedRows[0].Cells["user_id_ma"].Value;
            string nrkol = gridFORMS.SelectedRows[0].Cells["rej_numer"].Value.ToString();
            string lastkol = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users WHERE user_id = " + id_ma.ToString(), "?");
            // Every circulation dialog defaults to No. ObiegZmien runs only on an explicit Yes and
            // gets a mode string: "sugerowany", "przejmij", "zakoncz", "archiwum" or "anuluj".
            if (System.Windows.Forms.MessageBox.Show(this, "Sposób przekazania dokumentu na aktualnym etapie zostanie zmieniony na SUGEROWANY. Zmienić sposób przekazania dokumentu nr " + nrkol+ ", będącego w posiadaniu użytkownika: " + lastkol + "?", "Zmiana sposobu obiegu dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ObiegZmien("sugerowany", true, true);
            }
        }

        private void mnuFORMSPrzejmij_Click(object sender, EventArgs e)
        {
            int id_ma = (int)gridFORMS.SelectedRows[0].Cells["user_id_ma"].Value;
            string nrkol = gridFORMS.SelectedRows[0].Cells["rej_numer"].Value.ToString();
            string lastkol = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users WHERE user_id = " + id_ma.ToString(), "?");
            // The message says the takeover by the logged-in user cannot be undone.
            if (System.Windows.Forms.MessageBox.Show(this, "Dokument nr " + nrkol + ", będący w posiadaniu użytkownika: " + lastkol + " zostanie przejęty przez użytkownika: " + ParBaza.UserNazwa + ". Przejęcie dokumentu nie może zostać cofnięte. Przejąć dokument?", "Przejęcie dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ObiegZmien("przejmij", true, true);
            }
        }

        private void mnuFORMSZakoncz_Click(object sender, EventArgs e)
        {
            int id_ma = (int)gridFORMS.SelectedRows[0].Cells["user_id_ma"].Value;
            string nrkol = gridFORMS.SelectedRows[0].Cells["rej_numer"].Value.ToString();
            string lastkol = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users WHERE user_id = " + id_ma.ToString(), "?");
            if (System.Windows.Forms.MessageBox.Show(this, "Status dokumentu nr " + nrkol + " będącego w posiadaniu użytkownika: " + lastkol + " zostanie zmieniony na: Zakończony obieg. Zakończenie obiegu dokumentu nie może zostać cofnięte. Zakończyć obiego dokumentu?", "Zakończenie obiegu dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ObiegZmien("zakoncz", true, true);
            }
        }

        private void mnuFORMSArchiwum_Click(object sender, EventArgs e)
        {
            int id_ma = (int)gridFORMS.SelectedRows[0].Cells["user_id_ma"].Value;
            string nrkol = gridFORMS.SelectedRows[0].Cells["rej_numer"].Value.ToString();
            string lastkol = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users WHERE user_id = " + id_ma.ToString(), "?");
            if (System.Windows.Forms.MessageBox.Show(this, "Dokument nr " + nrkol + " będący w posiadaniu użytkownika: " + lastkol + " zostanie przeniesiony do archiwum. Przeniesienie dokumentu do archiwum nie może zostać cofnięte. Przenieść dokument do archiwum?", "Przeniesienie dokumentu do archiwum", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ObiegZmien("archiwum", true, true);
            }
        }

        private void mnuFORMSAnuluj_Click(object sender, EventArgs e)
        {
            int id_ma = (int)gridFORMS.SelectedRows[0].Cells["user_id_ma"].Value;
            string nrkol = gridFORMS.SelectedRows[0].Cells["rej_numer"].Value.ToString();
            string lastkol = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users WHERE user_id = " + id_ma.ToString(), "?");
            if (System.Windows.Forms.MessageBox.Show(this, "Dokument nr " + nrkol + " będący w posiadaniu użytkownika: " + lastkol + " zostanie anulowany. Anulowanie dokumentu nie może zostać cofnięte. Anulować dokument?", "Anulowanie dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ObiegZmien("anuluj", true, true);
            }
        }

        /// <summary>
        /// Shows the list panel and document toolbar again and gives the document pane the width
        /// szer_dokument. For example, a form 1200 wide with szer_dokument 450 gets a splitter
        /// distance of 750.
        /// </summary>
        public void ZamknijPanel()
        {
            splitFORMS.Panel1Collapsed = false;
            toolDokument.Visible = true;
            splitFORMS.SplitterDistance = this.Width - szer_dokument;
            this.Update();
        }

        /// <summary>
        /// DataGridView reuses its editing control. Removing the handler before adding it keeps
        /// each key press from running GridComboKeyDown several times.
        /// </summary>
        private void gridPola_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //na potrzeby kolumny combobox
            if (e.Control is ComboBox ctrl)
            {
                ctrl.KeyDown -= GridComboKeyDown;
                ctrl.KeyDown += GridComboKeyDown;
            }
        }

        private void GridComboKeyDown(object sender, KeyEventArgs e)
        {
            //obsługa klawisza kursor w górę i w dół z pominięciem ukrytych wierszy
            if (e.KeyCode == Keys.Up & !e.Alt)
            {
                ComboBox combo = (ComboBox)sender;
                if(!combo.DroppedDown)
                {
                    int i = gridPola.CurrentCell.RowIndex - 1;
                    // Row 0 is never a target. From row 5 with rows 4 and 3 hidden, the loop stops
                    // at 2 and moves there. From row 1, i is 0, so the key is not handled and the
                    // combo gets it.
                    if (i > 0)
                    {
                        while (!gridPola.Rows[i].Visible && i > 0) //szuka widocznego wiersza
                        {
                            i--;
                        }
                        if (i > 0)
                        {
                            gridPola.CurrentCell = gridPola.Rows[i].Cells[gridPola.CurrentCell.ColumnIndex];
                            // Marking the key handled stops the combo from changing its own
                            // selected item as well as the grid moving.
                            e.Handled = true;
                        }
                    }
                }
            }
            if (e.KeyCode == Keys.Down & !e.Alt)
            {
                ComboBox combo = (ComboBox)sender;
                if (!combo.DroppedDown)
                {
                    int i = gridPola.CurrentCell.RowIndex + 1;
                    while (i < gridPola.Rows.Count - 1 && !gridPola.Rows[i].Visible)//szuka widocznego wiersza
                    {
                        i++;
                    }
                    // The last row is never a target. With 10 rows, from row 7 with row 8 hidden,
                    // i reaches 9, which is not below 9, so nothing moves.
                    if (i < gridPola.Rows.Count - 1)
                    {
                        gridPola.CurrentCell = gridPola.Rows[i].Cells[gridPola.CurrentCell.ColumnIndex];
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Any edit that makes a cell dirty enables the apply button. mnuWygladEdycjaTresci_Click
        /// and mnuFORMSPonow_Click reset or restore it.
        /// </summary>
        private void gridPola_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            butZastosuj.Enabled = true;
        }

        private void zmbznakrowna_Click(object sender, EventArgs e)
        {
            cmbznak.Text = "=";
        }

        private void cmbznakpodobna_Click(object sender, EventArgs e) 
        {
            cmbznak.Text = "~";
        }

        private void cmbfiltr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty filter text skips both the control changes and the refresh.
            if (cmbfiltr.Text.Length > 0)
            {
                // Entries starting with "#" and the "(brak)" entry need no operator or value, so
                // those inputs are hidden and cleared. This branch leaves the visibility of
                // butfiltr unchanged.
                if (cmbfiltr.Text.Substring(0, 1) == "#" | cmbfiltr.Text == "(brak)")
                {
                  cmbznak.Visible = false;
                  txtfiltr.Visible = false;
                  txtfiltr.Clear();
                  butfiltr.Text = "Definiuj...";
                }
                else
                {
                  cmbznak.Visible = true;
                  txtfiltr.Visible = true;
                  butfiltr.Visible = true;
                  butfiltr.Text = "Zastosuj";
                }
                // The list is refreshed on every non-empty selection, including those that hide
                // the value box.
                this.KartotekaOdswiez(0, false);
            }
        }

        /// <summary>
        /// Reloads the selected document into the editor. It reads for_id first because the clear
        /// and refill steps below could change the grid state.
        /// </summary>
        private void mnuFORMSPonow_Click(object sender, EventArgs e)
        {
            this.Update();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // The cast expects a long in the for_id cell.
            long for_id = (long)gridFORMS.SelectedRows[0].Cells["for_id"].Value; //rekord wczytywanego dokumentu
            try
            {
                // Returns before the window is locked, so the early exit needs no unlock.
                if (DokumentMoznaZamknac() == false)
                {
                    return;
                }
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Painting stays frozen until LockWindowUpdate is called with IntPtr.Zero. Both
                // the normal path and the catch block release it, and any new exit after this
                // point must do the same.
                FunSys.LockWindowUpdate(this.Handle);
                this.PanelZamknij("wydruk");
                tabFORMS.SelectedIndex = 0;
                DokumentAllClear();
                panSkaner.Visible = true;
                butDokWydruk.Enabled = false;
                // blok_start stays true while the controls are filled. It goes back to false only
                // when a row was read, so it stays true if the document is missing.
                blok_start = true;
                this.RejestryPopulate();
                blok_podglad = false;
                this.UstawDokumentWidok();
                toolKartoteka.Visible = false;
                splitFORMS.Panel2Collapsed = false;
                tabDok.SelectedIndex = 0;
                splitFORMS.Update();
                cmbod.Enabled = true;
                // Runs the cmbod change handler directly so its dependent setup also happens when
                // the field is enabled.
                if (ParBaza.PoleWImieniu == true)
                {
                  cmbod_SelectedIndexChanged(sender, e);
                }
                butZapisz.Text = "Zapisz";
                butZastosuj.Enabled = false;
                string sql = "SELECT * FROM for_dokumenty WHERE for_id = " + for_id.ToString();
                System.Data.OleDb.OleDbDataReader reader = FunBaza.ExecuteReader(sql);
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        butZapisz.Text = "Zapisz";
                        // The register combo and its setup are applied before the document type is
                        // chosen. Keep this order so the document selection comes after whatever
                        // the register setup changes.
                        ParDok.rej_id = (int)reader["rej_id"];
                        FunBaza.ComboBoxSetValue(cmbrejestr, ParDok.rej_id.ToString());
                        this.RejestrUstaw();
                        this.UstawDokumenty();
                        ParDok.dok_id = (int)reader["dok_id"];
                        FunBaza.ComboBoxSetValue(cmbdokument, ParDok.dok_id.ToString());
                        this.UstawDokument();
                        // Passes -1 as the circulation step, while the unlock handler passes
                        // ParDok.dok_obieg.
                        this.DokumentPolaOdczyt(for_id, ParDok.dok_id, -1, true);
                        blok_start = false;
                        // Disabled after the read because filling the fields can set the dirty
                        // state, which enables the button.
                        butZastosuj.Enabled = false;
                    }
                    reader.Close();
                    reader.Dispose();
                }
                FunSys.LockWindowUpdate(IntPtr.Zero);
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                FunSys.LockWindowUpdate(IntPtr.Zero);
                FunSys.ErrorHandler(ex, "Błąd wczytywania dokumentu", "");
            }
        }

        /// <summary>
        /// Copies the selected list rows to the clipboard. A wait cursor is shown and the UI thread
        /// pauses for 200 ms before the copy.
        /// </summary>
        private void mnuFORMSKopiujWiersze_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            System.Threading.Thread.Sleep(200);
            FunSys.GridViewRowsToClipboard(this.gridFORMS, true);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

    }
}
