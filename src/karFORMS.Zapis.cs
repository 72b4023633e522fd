/*
 * Saves the document being edited on this form to the database and then refreshes the surrounding
 * UI. One method runs a fixed sequence. It starts with an early exit for the acceptance button,
 * then checks the register number, the dates, the required grid fields and the forwarding choice
 * in cmbdo. Next it builds SQL by replacing placeholder tokens and runs it inside one OleDb
 * transaction: an insert for a new row when the form Tag is "nowy", or an update of an existing
 * row after an ownership check. It reads and writes shared state in ParDok, ParRej, ParBaza and
 * the form's controls, and only after the transaction is closed does it save files, send
 * notifications and reset or refresh the view.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DMSForms
{
    public partial class karFORMS : Form
    {
        /// <summary>
        /// Returns true only when the transaction committed and the form was not reset for another
        /// new entry. The acceptance path, every validation failure, a refused prompt, an ownership
        /// conflict and an exception all return false. par_zamknij only affects what the form shows
        /// after a successful save.
        /// </summary>
        private bool DokumentAllZapisz(bool par_zamknij)
        {
            long lTmpId;
            //Zapisz dokument
            bool blok_sukces;

            //Daty...
            DateTime dTmpData;
            DateTime dTmpOd;
            DateTime dTmpDo;

            string sTmpDokUwagi;
            string sTmpObiegZdarz;

            // The selected value of cmbdo as an int, read through PodstawNullValue with 0 passed
            // as the default; used by the self-transfer check, the decision checks and the
            // substitute lookups.
            int nTmpUserTak;

            //Pola konfigurowalne
            string sTmpPole1;
            string sTmpPole2;
            string sTmpPole3;
            string sTmpPole4;
            string sTmpPole5;

            int ntmpEtapWym;
            string sTmpWartosc;

            string sTmpPomoc;
            string sTmpPytanie;

            // Holds whichever SQL statement was built last; the catch block passes it to the error
            // handler, so after a failure it shows the statement that was being prepared or run at
            // that moment.
            string sTmpSql_UpdateDok;

            // ntmpUserMaId (lower-case t) receives the owner id re-read from the database inside
            // the transaction, while nTmpUserMaId is derived from the cmbdo prefix; the two names
            // differ only by letter case.
            int ntmpUserMaId;
            int nTmpUserMaId;

            bool bSugest;
            string sUserNazwa;
            string sUserNowyNazwa; string sUserZastNazwa;

            string sDokTresc;

            // When the save button carries the label "Przyjmuję", nothing is validated or saved.
            // ObiegZmien is called with "odbior", the document is reloaded using the id captured
            // before that call, and false is returned.
            if (butZapisz.Text == "Przyjmuję")
            {
                lTmpId = ParDok.for_id;
                // blok_start is raised only for the duration of ObiegZmien and cleared right after
                // it returns.
                blok_start = true;
                ObiegZmien("odbior", false, true);
                blok_start = false;
                DokumentAllWczytaj(lTmpId);
                tabDok.SelectedIndex = 0;
                butDokWydruk.Enabled = false;
                return false;
            }

            // A register number must be present, and a "?" anywhere in it blocks saving: the
            // message tells the user that symbols marked with it still lack the data they need.
            if (txtrej_numer.Text.Length == 0)
            {
                MessageBox.Show(this, "Brak definicji numeracji rejestru. Uzupełnij definicję i spróbuj ponownie.", "Brak wymaganych danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtrej_numer.Focus();
                return false;
            }
            if (txtrej_numer.Text.IndexOf("?") >= 0)
            {
                MessageBox.Show("Nie wszystkie dane, wymagane do utworzenia numeru dokumentu zostały wprowadzone. Sprawdź symbole poprzedzone znakiem zapytania w numerze rejestru, uzupełnij powiązane dane i spróbuj ponownie.", "Błąd zapisu dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // The wait cursor stays until the end of the method or until a failure branch resets
            // it.
            Cursor.Current = Cursors.WaitCursor;

            // Registration-date limits are checked only for new documents. For each limit,
            // dTmpData starts as the entered date, so an empty setting makes the comparison false
            // and the check passes. A set value is parsed with Convert.ToDateTime and compared by
            // date only, ignoring the time part.
            if (Tag.ToString() == "nowy")
            {
                dTmpData = txtrej_data.Value;
                if (ParBaza.RejestrDataOd.Length > 0)
                {
                    dTmpData = Convert.ToDateTime(ParBaza.RejestrDataOd);
                }
                if (dTmpData.Date > txtrej_data.Value.Date)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(this, "Data rejestracji dokumentu nie może być wcześniejsza od minimalnej dozwolonej daty rejestracji dokumentów: " + dTmpData.ToShortDateString() + ". Zmień datę rejestracji i spróbuj ponownie.", "Błędna data rejestracji dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtrej_data.Focus();
                    return false;
                }

                dTmpData = txtrej_data.Value;
                if (ParBaza.RejestrDataDo.Length > 0)
                {
                    dTmpData = Convert.ToDateTime(ParBaza.RejestrDataDo);
                }
                if (dTmpData.Date < txtrej_data.Value.Date)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(this, "Data rejestracji dokumentu nie może być późniejsza od maksymalnej dozwolonej daty rejestracji dokumentów: " + dTmpData.ToShortDateString() + ". Zmień datę rejestracji i spróbuj ponownie.", "Błędna data rejestracji dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtrej_data.Focus();
                    return false;
                }

                // The new registration date may not precede the newest rej_data already stored in
                // this register. The entered date is passed as the default value, so an empty
                // register compares equal and passes. For example, a stored maximum on day 10
                // rejects an entry on day 9 and accepts day 10.
                dTmpData = FunBaza.ExecuteSelectDate("SELECT max(rej_data) FROM for_dokumenty WHERE rej_id = " + ParDok.rej_id.ToString(), txtrej_data.Value);
                if (dTmpData.Date > txtrej_data.Value.Date)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(this, "Data rejestracji dokumentu nie może być wcześniejsza od daty zarestrowania ostatniego dokumentu: " + dTmpData.ToShortDateString() + ". Zmień datę rejestracji i spróbuj ponownie.", "Błędna data rejestracji dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtrej_data.Focus();
                    return false;
                }
            }

            // A dok_id of 0 means the register offers no document definition, so there is nothing
            // to insert or update.
            if (ParDok.dok_id == 0)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, "Brak zdefiniowanych dokumentów w rejestrze. Uzupełnij definicję i spróbuj ponownie.", "Brak wymaganych danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cmbdokument.Focus();
                return false;
            }

            // Same min/max pattern as for the registration date, applied to the document date for
            // both new and existing documents.
            dTmpData = txtdok_data.Value;
            if (ParBaza.DokumentDataOd.Length > 0)
            {
                dTmpData = Convert.ToDateTime(ParBaza.DokumentDataOd);
            }
            if (dTmpData.Date > txtdok_data.Value.Date)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, "Data dokumentu nie może być wcześniejsza od minimalnej dozwolonej daty dokumentów: " + dTmpData.ToShortDateString() + ". Zmień datę dokumentu i spróbuj ponownie.", "Błędna data dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtdok_data.Focus();
                return false;
            }

            dTmpData = txtdok_data.Value;
            if (ParBaza.DokumentDataDo.Length > 0)
            {
                dTmpData = Convert.ToDateTime(ParBaza.DokumentDataDo);
            }
            if (dTmpData.Date < txtdok_data.Value.Date)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, "Data dokumentu nie może być późniejsza od maksymalndej dozwolonej daty dokumentów: " + dTmpData.ToShortDateString() + ". Zmień datę dokumentu i spróbuj ponownie.", "Błędna data dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtdok_data.Focus();
                return false;
            }

            if (txtdok_numer.Text.Length == 0)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, "Wprowadź numer dokumentu i spróbuj ponownie.", "Brak wymaganych danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtdok_numer.Focus();
                return false;
            }

            // The five configurable text columns and the remarks text start empty so values can be
            // appended to them in grid order.
            sTmpPole1 = "";
            sTmpPole2 = "";
            sTmpPole3 = "";
            sTmpPole4 = "";
            sTmpPole5 = "";
            sTmpDokUwagi = "";
            foreach (DataGridViewRow tmpGridRow in gridPola.Rows)
            {
                // Only visible rows tagged "pole" are validated and collected here. A row tagged
                // "uwagi" supplies the remarks text further down, and if several such rows have a
                // value, the last one wins.
                if (tmpGridRow.Tag.ToString() == "pole" & tmpGridRow.Visible)
                {
                    // An empty required flag is written back into the cell as "False", so
                    // Convert.ToBoolean on the next line gets a parsable value instead of an empty
                    // string.
                    if (tmpGridRow.Cells["colParWymagane"].Value.ToString() == "")
                    {
                        tmpGridRow.Cells["colParWymagane"].Value = "False";
                    }
                    if (Convert.ToBoolean(tmpGridRow.Cells["colParWymagane"].Value))
                    {
                        // A required field is enforced only once the document's current step
                        // ParDok.dok_obieg has reached the step in colParEtapEdycja. For example,
                        // a field with step 2 is skipped while dok_obieg is 1 and enforced from 2
                        // on.
                        ntmpEtapWym = Convert.ToInt32(tmpGridRow.Cells["colParEtapEdycja"].Value);
                        if (ParDok.dok_obieg >= ntmpEtapWym)
                        {
                            // A null cell and an empty string both count as missing. The first tab
                            // and the field tab are brought forward and the offending row is
                            // selected before the message appears.
                            if (tmpGridRow.Cells["colParWartosc"].Value == null)
                            {
                                tabFORMS.SelectedIndex = 0;
                                tabDok.SelectedIndex = 0;
                                tmpGridRow.Selected = true;
                                MessageBox.Show(this, "Wprowadź wymagane dane i spróbuj ponownie", "Brak wymaganych danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            else if (tmpGridRow.Cells["colParWartosc"].Value.ToString().Length == 0)
                            {
                                tabFORMS.SelectedIndex = 0;
                                tabDok.SelectedIndex = 0;
                                tmpGridRow.Selected = true;
                                MessageBox.Show(this, "Wprowadź wymagane dane i spróbuj ponownie", "Brak wymaganych danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                    }
                    // Rows with an empty colParKolumna are validated but not copied anywhere, and
                    // a column value other than "1" to "5" is likewise dropped.
                    if (tmpGridRow.Cells["colParKolumna"].Value.ToString().Length > 0)
                    {
                        sTmpWartosc = Convert.ToString(tmpGridRow.Cells["colParWartosc"].Value);

                        //Dla typu Data zapisuje tylko datę, bez czasu.
                        if (tmpGridRow.Cells["colParTyp"].Value.ToString() == "Data" && sTmpWartosc.Length > 0)
                        {
                            // Values of type "Data" are parsed and stored as a short date string,
                            // so a time part never reaches the column.
                            dTmpData = Convert.ToDateTime(sTmpWartosc);
                            sTmpWartosc = dTmpData.ToShortDateString();
                        }

                        if (tmpGridRow.Cells["colParKolumna"].Value.ToString() == "1")
                        {
                            // Several rows mapped to the same column are joined with ", " in grid
                            // order; for example, two rows for column "2" holding "A" and "B" give
                            // "A, B".
                            if (sTmpPole1.Length == 0)
                            {
                                sTmpPole1 = sTmpWartosc;
                            }
                            else
                            {
                                sTmpPole1 = sTmpPole1 + ", " + sTmpWartosc;
                            }
                        }
                        else if (tmpGridRow.Cells["colParKolumna"].Value.ToString() == "2")
                        {
                            if (sTmpPole2.Length == 0)
                            {
                                sTmpPole2 = sTmpWartosc;
                            }
                            else
                            {
                                sTmpPole2 = sTmpPole2 + ", " + sTmpWartosc;
                            }
                        }
                        else if (tmpGridRow.Cells["colParKolumna"].Value.ToString() == "3")
                        {
                            if (sTmpPole3.Length == 0)
                            {
                                sTmpPole3 = sTmpWartosc;
                            }
                            else
                            {
                                sTmpPole3 = sTmpPole3 + ", " + sTmpWartosc;
                            }
                        }
                        else if (tmpGridRow.Cells["colParKolumna"].Value.ToString() == "4")
                        {
                            if (sTmpPole4.Length == 0)
                            {
                                sTmpPole4 = sTmpWartosc;
                            }
                            else
                            {
                                sTmpPole4 = sTmpPole4 + ", " + sTmpWartosc;
                            }
                        }
                        else if (tmpGridRow.Cells["colParKolumna"].Value.ToString() == "5")
                        {
                            if (sTmpPole5.Length == 0)
                            {
                                sTmpPole5 = sTmpWartosc;
                            }
                            else
                            {
                                sTmpPole5 = sTmpPole5 + ", " + sTmpWartosc;
                            }
                        }
                    }
                }
                if (tmpGridRow.Tag.ToString() == "uwagi" && tmpGridRow.Cells["colParWartosc"].Value != null)
                {
                    sTmpDokUwagi = tmpGridRow.Cells["colParWartosc"].Value.ToString();
                }
            }

            blok_sukces = true;
            // The INSERT is built as text, and its @-tokens are replaced one by one with
            // string.Replace further down. Quoted tokens become string literals, and unquoted ones
            // become numbers or null. @nowe_id is not replaced here; it is passed as is to
            // ExecuteInsertAutoIdLongInTrans together with a max(for_id) query.
            sTmpSql_UpdateDok = "INSERT INTO for_dokumenty (for_id, rej_id, rej_numer, rej_order, rej_data, dok_id, dok_data, dok_numer, dok_obieg, dok_obieg_max, dok_wersja, wer_lp, user_id_wpr, user_id_od, user_id_ma, user_id_wim, wpr_data, dok_obieg_end) "
                + "VALUES (@nowe_id, @rej_id, '@rej_numer', '@rej_order', '@rej_data', @dok_id, '@dok_data', '@dok_numer', @dok_obieg, @dok_obieg_max, @dok_wersja, @wer_lp, @user_id_wpr, @user_id_od, @user_id_ma, @user_id_wim, GETDATE(), @dok_obieg_end) ";

            //Kontrola wprowadzenia dyspozycji...
            nTmpUserTak = FunSys.PodstawNullValue(cmbdo.SelectedValue, 0);
            // Choosing yourself is refused only when cmbdo's text starts with "  -> " or "->> ";
            // other prefixes carrying your own id pass this check. The & and | operators evaluate
            // every operand.
            if (nTmpUserTak == ParBaza.UserID & (cmbdo.Text.IndexOf("  -> ") == 0 | cmbdo.Text.IndexOf("->> ") == 0))
            {
                MessageBox.Show(this, "Nie możesz sobie przekazać dokumentu. Zmień dyspozycję przekazania i spróbuj ponownie.", "Błąd dyspozycji dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cmbdo.Focus();
                return false;
            }

            // Decision checks run only when a target is chosen, ParDok defines a user_tak or
            // grupa_tak, and the document is not in wstepna_rejestracja; otherwise all the prompts
            // below are skipped.
            if (nTmpUserTak > 0 & (ParDok.user_tak > 0 | ParDok.grupa_tak > 0) & !ParDok.wstepna_rejestracja)
            {
                // bSugest stays true unless some row tagged "decyzja" has a value that
                // FunBaza.ToByte turns into "0"; a single such row sends control to the branches
                // further down.
                bSugest = true;
                foreach (DataGridViewRow tmpGridRow in gridPola.Rows)
                {
                    if (tmpGridRow.Tag.ToString() == "decyzja" && FunBaza.ToByte(tmpGridRow.Cells["colParWartosc"].Value) == "0")
                    {
                        bSugest = false;
                    }
                }

                // The first four characters of cmbdo's text identify the kind of choice.
                // PadRight(4) keeps Substring from throwing on shorter text: "ab" becomes "ab  ".
                sTmpPomoc = cmbdo.Text.PadRight(4).Substring(0, 4);

                if (bSugest)
                {
                    // With no decision at "0", the choice must begin with one of the six listed
                    // forward prefixes. Otherwise the target user or group name is looked up, with
                    // "???" as the fallback. ParDok.wymag_tak then decides between a hard stop and
                    // a Yes/No prompt whose default button is No.
                    if (sTmpPomoc != "--->" & sTmpPomoc != "-z->" & sTmpPomoc != "===>" & sTmpPomoc != "=z=>" & sTmpPomoc != "---|" & sTmpPomoc != "===|")
                    {
                        sUserNazwa = FunBaza.ExecuteSelectStr("SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa, 1 as kolejnosc "
                            + "FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_tak.ToString()
                            + "UNION SELECT nazwa + ' /...', 1 FROM db_users_grupy WHERE grupa_id = " + ParDok.grupa_tak.ToString() + " ORDER BY kolejnosc", "???");
                        if (ParDok.wymag_tak)
                        {
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(this, "Wymagane jest przekazanie dokumentu użytkownikowi: " + sUserNazwa + ". Zmień dyspozycję przekazania i spróbuj ponownie.", "Błąd dyspozycji dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            cmbdo.Focus();
                            return false;
                        }
                        else
                        {
                            if (MessageBox.Show(this, "Sugerowane jest przekazanie dokumentu użytkownikowi: " + sUserNazwa + ". Zapisać dokument?", "Dyspozycja dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                Cursor.Current = Cursors.Default;
                                cmbdo.Focus();
                                return false;
                            }
                        }
                    }

                    // Looks up urlop_user_do of the selected user, counted only when
                    // urlop_user_tak is 1 and the current date lies between urlop_od and urlop_do;
                    // -1 is passed as the default. The result is stored in ParDok.user_tak_zas, so
                    // it remains there after this method returns.
                    ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + nTmpUserTak.ToString()
                        + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    // The substitute prompt appears only when wymag_tak is set, a positive
                    // substitute id was found and the selection is not already that id. The
                    // original name shown is cmbdo's text with "===>" removed, and the period
                    // shown comes from urlop_od and urlop_do of the selected user.
                    if (ParDok.wymag_tak & ParDok.user_tak_zas > 0 & !(nTmpUserTak == ParDok.user_tak_zas))
                    {
                        sUserNazwa = cmbdo.Text;
                        sUserNazwa = sUserNazwa.Replace("===>", "");
                        sUserNowyNazwa = FunBaza.ExecuteSelectStr("SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa "
                            + "FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_tak_zas.ToString(), "???");
                        dTmpOd = FunBaza.ExecuteSelectDate("SELECT urlop_od FROM db_users WHERE user_id = " + nTmpUserTak.ToString(), DateTime.Now);
                        dTmpDo = FunBaza.ExecuteSelectDate("SELECT urlop_do FROM db_users WHERE user_id = " + nTmpUserTak.ToString(), DateTime.Now);
                        Cursor.Current = Cursors.Default;
                        if (MessageBox.Show(this, "Sugerowane jest przekazanie dokumentu użytkownikowi: " + sUserNowyNazwa
                            + ", który zastępuje użytkownika " + sUserNazwa + " w okresie: " + dTmpOd.ToShortDateString() + " - " + dTmpDo.ToShortDateString() + ". Zapisać dokument?", "Dyspozycja dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            cmbdo.Focus();
                            return false;
                        }
                    }
                }
                else if (ParDok.user_nie > 0 | ParDok.grupa_nie > 0)
                {
                    // When some decision is "0" and ParDok has user_nie or grupa_nie, the choice
                    // must start with one of the four backward prefixes. Otherwise the same
                    // hard-stop-or-prompt rule applies, and the field tab is shown.
                    if (sTmpPomoc != "<---" & sTmpPomoc != "<===" & sTmpPomoc != "<-z-" & sTmpPomoc != "<=z=")
                    {
                        sUserNazwa = FunBaza.ExecuteSelectStr("SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa, 1 as kolejnosc "
                            + "FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_nie.ToString()
                            + "UNION SELECT nazwa + ' /...', 1 FROM db_users_grupy WHERE grupa_id = " + ParDok.grupa_nie.ToString() + " ORDER BY kolejnosc", "???");
                        if (ParDok.wymag_tak)
                        {
                            MessageBox.Show(this, "Nie podjęto wszystkich decyzji dotyczących dokumentu. Wymagane jest przekazanie dokumentu użytkownikowi: " + sUserNazwa
                                + ". Zmień dyspozycję przekazania lub zaakceptuj dokument i spróbuj ponownie.", "Błąd dyspozycji dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            tabDok.SelectedTab = tabPola;
                            cmbdo.Focus();
                            return false;
                        }
                        else
                        {
                            if (MessageBox.Show(this, "Nie podjęto wszystkich decyzji dotyczących dokumentu. Sugerowane jest przekazanie dokumentu użytkownikowi: " + sUserNazwa + ". Zapisać dokument?", "Dyspozycja dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                Cursor.Current = Cursors.Default;
                                tabDok.SelectedTab = tabPola;
                                cmbdo.Focus();
                                return false;
                            }
                        }
                    }

                    // ParDok.user_nie_zas is used as already held in ParDok, with no lookup here,
                    // and only the end date of the absence is shown in the prompt.
                    if (ParDok.wymag_tak & ParDok.user_nie_zas > 0 & !(nTmpUserTak == ParDok.user_nie_zas))
                    {
                        sUserNazwa = cmbdo.Text;
                        sUserNazwa = sUserNazwa.Replace("<===", "");
                        sUserZastNazwa = FunBaza.ExecuteSelectStr("SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa "
                            + "FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_nie_zas.ToString(), "???");
                        dTmpDo = FunBaza.ExecuteSelectDate("SELECT urlop_do FROM db_users WHERE user_id = " + nTmpUserTak.ToString(), DateTime.Now);
                        Cursor.Current = Cursors.Default;
                        if (MessageBox.Show(this, "Sugerowane jest przekazanie dokumentu użytkownikowi: " + sUserZastNazwa + ", który zastępuje użytkownika " + sUserNazwa + " do dnia: " + dTmpDo.ToShortDateString() + ". Zapisać dokument?", "Dyspozycja dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            cmbdo.Focus();
                            return false;
                        }
                    }
                }
                else
                {
                    // Reached when a decision is "0" and no backward target is defined: the user
                    // must confirm saving. The longer question, which recommends filling in the
                    // remarks, is used only while the remarks text is empty.
                    sTmpPytanie = "Nie podjęto wszystkich decyzji dotyczących dokumentu. Zalecane jest wprowadzenie w polu >Uwagi< powodu niepodjęcia lub braku możliwości podjęcia decyzji. Zapisać dyspozycję dokumentu?";
                    if (sTmpDokUwagi.Length > 0)
                    {
                        sTmpPytanie = "Nie podjęto wszystkich decyzji dotyczących dokumentu. Zapisać dyspozycję dokumentu?";
                    }

                    if (MessageBox.Show(this, sTmpPytanie, "Dyspozycja dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        Cursor.Current = Cursors.Default;
                        tabDok.SelectedTab = tabPola;
                        cmbdo.Focus();
                        return false;
                    }
                    // Even after confirmation, wymag_tak forbids every forward prefix, including "
                    // ->" and "->> ", so a document without acceptance cannot move forward.
                    if (ParDok.wymag_tak & (sTmpPomoc == "--->" | sTmpPomoc == "===>" | sTmpPomoc == "-z->" | sTmpPomoc == "=z=>" | sTmpPomoc == "  ->" | sTmpPomoc == "->> "))
                    {
                        MessageBox.Show(this, "W obiegu bezwzględnym niezaakceptowanego dokumentu nie można przekazać następnemu użytkownikowi. Zmień dyspozycję przekazania lub zaakceptuj dokument i spróbuj ponownie.", "Dyspozycja dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Cursor.Current = Cursors.Default;
                        tabDok.SelectedTab = tabPola;
                        cmbdo.Focus();
                        return false;
                    }
                }
            }

            // Derived from the "z" prefixes: "-z->" and "=z=>" take ParDok.user_tak, "<-z-" and
            // "<=z=" take ParDok.user_nie, and anything else leaves 0. The value is later passed
            // to DokumentObiegZapisz.
            nTmpUserMaId = 0;
            sTmpPomoc = cmbdo.Text.PadRight(4).Substring(0, 4);
            if (sTmpPomoc == "-z->" | sTmpPomoc == "=z=>") nTmpUserMaId = ParDok.user_tak;
            if (sTmpPomoc == "<-z-" | sTmpPomoc == "<=z=") nTmpUserMaId = ParDok.user_nie;
            // The register's blokada flag is read after all dialogs and just before the SQL is
            // filled in; when it is set, nothing is written.
            if (FunBaza.ExecuteSelectBool("SELECT blokada FROM for_rejestry WHERE rej_id = " + ParDok.rej_id.ToString(), false, true))
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, "Zapis do rejestru został zablokowany przez administratora programu.", "Blokada zapisu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@rej_id", ParDok.rej_id.ToString());
            // With ParBaza.RejDataSerwer set, the registration date is replaced by the database
            // server's GETDATE(). With automatic numbering, the register number is also
            // regenerated for that date, which updates ParDok.dok_order by reference.
            if (ParBaza.RejDataSerwer)
            {
                txtrej_data.Value = FunBaza.ExecuteSelectDate("SELECT GETDATE()", DateTime.Now);
                if (ParRej.num_auto)
                {
                    txtrej_numer.Text = FunProg.DokNumerRejNowy(ParDok.rej_id, txtrej_data.Value, ParRej.rej_symbol, ParRej.dok_symbol, ParBaza.UserKomSymbol, ParBaza.UserSymbol, ParDok.dys_id, ParRej.num_szablon, ParRej.num_zerowanie, ref ParDok.dok_order);
                }
            }
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@rej_numer", FunSys.SqlText(txtrej_numer.Text));
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@rej_data", txtrej_data.Value.ToString("s"));
            // rej_order is inserted as a fixed string of zeros; for new documents the follow-up
            // UPDATE overwrites it with ParDok.dok_order.
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@rej_order", "0000000000000000000");
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_id", ParDok.dok_id.ToString());
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_numer", FunSys.SqlText(txtdok_numer.Text));
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_data", txtdok_data.Value.ToString("s"));
            // @dok_obieg_max and @dok_obieg_end must be replaced before @dok_obieg. @dok_obieg is
            // a prefix of both, so replacing it first would leave fragments such as "0_max" and
            // "0_end" in the SQL.
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_obieg_max", ParDok.dok_obieg_max.ToString());
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_obieg_end", "0");
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_obieg", "0");
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_wersja", "0");
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@wer_lp", "0");
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@user_id_wpr", ParBaza.UserID.ToString());
            // user_id_od takes cmbod's value or the literal null. user_id_wim receives that same
            // value only when it differs, compared as text, from the current user id, and null
            // otherwise. user_id_ma is set to the current user.
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@user_id_od", FunSys.PodstawNullStr(cmbod.SelectedValue, "null"));
            if (ParBaza.UserID.ToString() != FunSys.PodstawNullStr(cmbod.SelectedValue, "null"))
            {
                sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@user_id_wim", FunSys.PodstawNullStr(cmbod.SelectedValue, "null"));
            }
            else
            {
                sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@user_id_wim", "null");
            }
            sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@user_id_ma", ParBaza.UserID.ToString());

            // The five column values go through FunSys.SqlText once here, so the insert and the
            // update branch embed the same processed text inside quoted literals.
            sTmpPole1 = FunSys.SqlText(sTmpPole1);
            sTmpPole2 = FunSys.SqlText(sTmpPole2);
            sTmpPole3 = FunSys.SqlText(sTmpPole3);
            sTmpPole4 = FunSys.SqlText(sTmpPole4);
            sTmpPole5 = FunSys.SqlText(sTmpPole5);

            sDokTresc = "";

            // The print template is read before the transaction starts and only for new documents;
            // DokumentSzablonDrukWpisz writes it inside the transaction.
            if (Tag.ToString() == "nowy")
            {
                //odczyt szablonu wydruku nowego dokumentu...
                sDokTresc = DokumentSzablonDrukOdczyt(0, ParDok.dok_id, false);
            }

            // Filled by DokumentObiegZapisz through its out parameter; if it is still empty after
            // the save, no event notification is sent.
            sTmpObiegZdarz = "";

            OleDbConnection tmpConn = null;
            OleDbTransaction tmpTran = null;
            // Every insert and update from here on runs on the connection and transaction opened
            // by TransBegin, so they commit or roll back together.
            try
            {
                //Wykonanie operacji updatów i insertów jako transakcji...
                FunBaza.TransBegin(ref tmpConn, ref tmpTran);
                // For a new row, the id returned by the insert is written into ParDok.for_id
                // before any dependent row is written, and every later call uses it.
                if (Tag.ToString() == "nowy")
                {
                    //NOWY DOKUMENT!!!
                    ParDok.for_id = FunBaza.ExecuteInsertAutoIdLongInTrans(sTmpSql_UpdateDok, "SELECT max(for_id) FROM for_dokumenty ", tmpConn, tmpTran);

                    // A second UPDATE of the just-inserted row writes the number fields and the
                    // five columns. DokNumerRejNowyInTrans generates the register number again
                    // inside the transaction and yields the dok_order stored in rej_order; with
                    // automatic numbering, the document number copies the register number.
                    sTmpSql_UpdateDok = "UPDATE for_dokumenty SET rej_numer = '@rej_numer', rej_order = '@rej_order', dok_numer = '@dok_numer', dok_obieg = '@dok_obieg', dok_pole1 = '@dok_pole1', dok_pole2 = '@dok_pole2', dok_pole3 = '@dok_pole3', dok_pole4 = '@dok_pole4', dok_pole5 = '@dok_pole5', user_id_do = @user_id_do WHERE for_id = " + ParDok.for_id.ToString();
                    txtrej_numer.Text = FunProg.DokNumerRejNowyInTrans(ParDok.rej_id, txtrej_data.Value, ParRej.rej_symbol, ParRej.dok_symbol, ParBaza.UserKomSymbol, ParBaza.UserSymbol, ParDok.dys_id, ParRej.num_szablon, ParRej.num_zerowanie, ref ParDok.dok_order, tmpConn, tmpTran);
                    if (ParRej.num_auto)
                    {
                        txtdok_numer.Text = txtrej_numer.Text;
                    }
                    sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@rej_numer", FunSys.SqlText(txtrej_numer.Text));
                    sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@rej_order", ParDok.dok_order);
                    sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_numer", FunSys.SqlText(txtdok_numer.Text));
                    sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_obieg", "0");
                    sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_pole1", sTmpPole1);
                    sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_pole2", sTmpPole2);
                    sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_pole3", sTmpPole3);
                    sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_pole4", sTmpPole4);
                    sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_pole5", sTmpPole5);
                    sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@user_id_do", FunSys.PodstawNullStr(cmbdo.SelectedValue, "null"));
                    FunBaza.ExecuteNonQueryInTrans(sTmpSql_UpdateDok, tmpConn, tmpTran);

                    // blok_sukces is threaded through each helper call in this order, and its
                    // final value decides between commit and rollback. The template, fields,
                    // decisions and flow entries are written only after the document row they
                    // refer to exists.
                    blok_sukces = DokumentSzablonDrukWpisz(blok_sukces, ParDok.for_id, sDokTresc, tmpConn, tmpTran);
                    blok_sukces = DokumentPolaWpisz(blok_sukces, ParDok.for_id, 0, ParDok.dok_id, gridPola, tmpConn, tmpTran);
                    blok_sukces = DokumentDecyzjeWpisz(blok_sukces, ParDok.for_id, ParDok.dok_wersja, ParDok.dok_id, tmpConn, tmpTran);
                    blok_sukces = DokumentDecyzjeUpdate(blok_sukces, ParDok.for_id, ParDok.dok_id, 0, tmpConn, tmpTran);
                    blok_sukces = DokumentObiegWpisz(blok_sukces, ParDok.for_id, ParDok.dok_wersja, ParDok.wstepna_rejestracja, ParDok.dok_id, FunSys.PodstawNullValue(cmbdo.SelectedValue, 0), sTmpDokUwagi, tmpConn, tmpTran);
                    blok_sukces = DokumentObiegZapisz(blok_sukces, ParDok.for_id, ParDok.dok_wersja, ParDok.wstepna_rejestracja, 0,
                        FunSys.PodstawNullValue(cmbod.SelectedValue, 0), ParBaza.UserID, FunSys.PodstawNullValue(cmbdo.SelectedValue, 0), sTmpDokUwagi, cmbdo.Text, nTmpUserMaId, out sTmpObiegZdarz, tmpConn, tmpTran);
                }
                else
                {
                    //ISTNIEJĄCY DOKUMENT!!!
                    sTmpSql_UpdateDok = "SELECT user_id_ma FROM for_dokumenty WHERE for_id = " + ParDok.for_id.ToString();
                    // The current owner is re-read inside the transaction and compared with
                    // ParDok.user_id_ma held by the form. If it changed during editing, nothing is
                    // updated and the user is told the changes cannot be saved.
                    ntmpUserMaId = FunBaza.ExecuteSelectIntInTrans(sTmpSql_UpdateDok, 0, tmpConn, tmpTran);
                    if (ntmpUserMaId == ParDok.user_id_ma)
                    {
                        //Najpierw aktualizuje pozostałe dane dokumentu...
                        sTmpSql_UpdateDok = "UPDATE for_dokumenty SET dok_numer = '@dok_numer', dok_data = '@dok_data', dok_pole1 = '@dok_pole1', dok_pole2 = '@dok_pole2', dok_pole3 = '@dok_pole3', dok_pole4 = '@dok_pole4', dok_pole5 = '@dok_pole5', user_id_od = @user_id_od, user_id_do = @user_id_do, dok_goto_lp = @dok_goto_lp WHERE for_id = " + ParDok.for_id.ToString();
                        sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_numer", FunSys.SqlText(txtdok_numer.Text));
                        sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_data", txtdok_data.Value.ToString("s"));
                        sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_pole1", sTmpPole1);
                        sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_pole2", sTmpPole2);
                        sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_pole3", sTmpPole3);
                        sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_pole4", sTmpPole4);
                        sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_pole5", sTmpPole5);
                        sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@user_id_od", FunSys.PodstawNullStr(cmbod.SelectedValue, "null"));
                        sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@user_id_do", FunSys.PodstawNullStr(cmbdo.SelectedValue, "null"));
                        // dok_goto_lp gets ParDok.goto_lp only when the choice begins with "<===";
                        // any other choice stores null.
                        sTmpSql_UpdateDok = sTmpSql_UpdateDok.Replace("@dok_goto_lp", cmbdo.Text.PadRight(4).Substring(0, 4) == "<===" ? ParDok.goto_lp.ToString() : "null");
                        FunBaza.ExecuteNonQueryInTrans(sTmpSql_UpdateDok, tmpConn, tmpTran);

                        //...i ewentualnie zapisuje sobie w obiegu...
                        blok_sukces = DokumentWImieniuUpdate(blok_sukces, ParDok.for_id, ParDok.dok_wersja, ParDok.dok_obieg, tmpConn, tmpTran);
                        blok_sukces = DokumentPolaUpdate(blok_sukces, ParDok.for_id, ParDok.dok_wersja, ParDok.dok_obieg, gridPola, tmpConn, tmpTran);
                        blok_sukces = DokumentDecyzjeUpdate(blok_sukces, ParDok.for_id, ParDok.dok_id, ParDok.dok_obieg, tmpConn, tmpTran);
                        blok_sukces = DokumentObiegZapisz(blok_sukces, ParDok.for_id, ParDok.dok_wersja, ParDok.wstepna_rejestracja, ParDok.dok_obieg,
                            FunSys.PodstawNullValue(cmbod.SelectedValue, 0), ParBaza.UserID, FunSys.PodstawNullValue(cmbdo.SelectedValue, 0), sTmpDokUwagi, cmbdo.Text, nTmpUserMaId, out sTmpObiegZdarz, tmpConn, tmpTran);
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        tmpTran.Rollback();
                        MessageBox.Show(this, "Nie jesteś już w posiadaniu edytowanego dokumentu - w czasie edycji dokument zmienił właściciela. Zmiany nie mogą zostać zapisane.", "Błąd zapisu dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        blok_sukces = false;
                    }
                }

                // Commit happens only if every step kept blok_sukces true; a false result discards
                // every statement of this save.
                if (blok_sukces)
                {
                    tmpTran.Commit();
                }
                else
                {
                    tmpTran.Rollback();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Rollback is attempted only while the transaction still has a connection. The
                    // last built SQL is sent to ErrorHandler, and the call guarded by the
                    // "duplicate" test is skipped for messages containing that word. Any error
                    // while handling is swallowed, and the method goes on to cleanup with a false
                    // result.
                    if (tmpTran != null && tmpTran.Connection != null)
                    {
                        tmpTran.Rollback();
                        FunSys.ErrorHandler(ex, "Błąd dodawania rekordu", sTmpSql_UpdateDok);
                    }
                    if (ex.Message.IndexOf("duplicate") < 0)
                    {
                        FunSys.ErrorHandler(ex, "Błąd dodawania rekordu", sTmpSql_UpdateDok);
                    }
                }
                catch 
                { 
                }
                blok_sukces = false;
            }
            // The connection and transaction are closed and disposed here after both the normal
            // path and the catch, since the catch does not rethrow.
            if (tmpConn != null)
            {
                tmpConn.Close();
                tmpConn.Dispose();
            }
            if (tmpTran != null)
            {
                tmpTran.Dispose();
            }

            //Zapisanie plików - tylko gdy dokument jest ZAPISANY
            DokumentPlikiZapisz(blok_sukces, ParDok.for_id, ParDok.dok_wersja, ParDok.dok_obieg);

            //Gdy zapis się udał
            if (blok_sukces)
            {
                // Two notifications can follow: the flow event reported by DokumentObiegZapisz,
                // and "dyspozycja" whenever cmbdo has a selected value.
                butZastosuj.Enabled = false;
                if (sTmpObiegZdarz.Length > 0)
                {
                    FunProg.PowiadomieniaEmail(this, sTmpObiegZdarz, ParDok.for_id);
                }
                if (cmbdo.SelectedValue != null)
                {
                    FunProg.PowiadomieniaEmail(this, "dyspozycja", ParDok.for_id);
                }

                // With par_zamknij and cbNieZamykaj checked, the form is cleared and prepared for
                // another new document with a fresh register number, and the method then reports
                // false. Without cbNieZamykaj, the toolbar is shown and the edit panel collapsed.
                if (par_zamknij)
                {
                    if (cbNieZamykaj.Checked)
                    {
                        DokumentAllClear();
                        txtrej_numer.Text = FunProg.DokNumerRejNowy(ParDok.rej_id, txtrej_data.Value, ParRej.rej_symbol, ParRej.dok_symbol, ParBaza.UserKomSymbol, ParBaza.UserSymbol, ParDok.dys_id, ParRej.num_szablon, ParRej.num_zerowanie, ref ParDok.dok_order);
                        UstawDokument();
                        tabFORMS.SelectedIndex = 0;
                        //To jest żeby nie sprawdzało zmiany i nie odświeżało kartoteki
                        blok_sukces = false;
                    }
                    else
                    {
                        toolKartoteka.Visible = true;
                        splitFORMS.Panel2Collapsed = true;
                        butZastosuj.Enabled = false;
                        Update();
                    }
                }

                // The tree node key is "rux", or "ruw" when ParProg.TreeMenuMojeOpcje is set,
                // followed by the user id; for example, user 7 gives "rux7" or "ruw7".
                sTmpPomoc = "rux" + ParBaza.UserID.ToString();
                if (ParProg.TreeMenuMojeOpcje)
                {
                    sTmpPomoc = "ruw" + ParBaza.UserID.ToString();
                }
                // A new document saved while a different node is selected moves the tree to that
                // node and refreshes the counts. Otherwise the counts are refreshed and the list
                // is reloaded around the saved for_id, with blok_start raised only during the
                // reload.
                if (Tag.ToString() == "nowy" & akt_treemenu.SelectedNode.Tag.ToString() != sTmpPomoc)
                {
                    //Przechodzi do mojego rozdzaju
                    FunProg.TreeMenuSelectNode(akt_treemenu, sTmpPomoc);
                    FunProg.TreeMenuLiczbaDokumentowOdswiez(akt_treemenu);
                }
                else
                {
                    FunProg.TreeMenuLiczbaDokumentowOdswiez(akt_treemenu);
                    blok_start = true;
                    KartotekaOdswiez(ParDok.for_id, Tag.ToString() == "nowy");
                    blok_start = false;
                }
            }
            // The cursor is reset on every path that reaches this point; the returned value may
            // have been cleared by the cbNieZamykaj branch.
            Cursor.Current = Cursors.Default;
            return blok_sukces;
        }
    }
}
