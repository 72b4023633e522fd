/*
 * Composes the SQL that records a document's step in the circulation table, handles selection and
 * right-clicks in the document list, tracks unsaved edits, and deletes a document together with
 * its dependent rows. KomendaObiegZapis issues only SELECT lookups itself. It returns the write
 * statement as text and passes back the chosen stage through its ref parameter, using the
 * connection and transaction it was given. Grid and control events share the blok_start flag,
 * which silences them while the window is being filled. They reload the editor through
 * DokumentAllWczytaj only when the editor half of splitFORMS is open. Deleting first asks
 * DokumentMoznaZamknac, then DokumentAllUsun checks the stored document row before removing
 * everything in one transaction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DMSForms
{
    public partial class karFORMS : Form
    {
        /// <summary>
        /// Picks one of the commands aktualizacja, nowyobieg, updateetap, updateetapuser or
        /// updatewstepna, or takes par_opcja as given, and fills the placeholders in a template by
        /// plain string replacement. Lookups run through par_con and par_trans, except the
        /// group-membership check, which calls FunBaza.Exists without them. On the two
        /// unresolved-stage paths it returns an empty string before par_obieg is touched; otherwise
        /// par_obieg comes back as the stage the command targets.
        /// </summary>
        private string KomendaObiegZapis(string par_opcja, long par_forid, int par_wersja, ref int par_obieg, int par_userod, int par_userma,
            int par_userdo, string par_uwagima, int par_goto_lp, string par_user_nazwa_do, int par_userza,
            OleDbConnection par_con, OleDbTransaction par_trans)
        {
            // wyznacza SQL sprawdzający istnienie takiego dokumentu w obiegu i zwraca numer obiegu lp dla wskazanego usera
            // w przypadku wskazanego przejscia do etapu o numerze par_goto_lp nastepuje przejście do tego etapu obiegu
            // gdy user_id_ma wskazuje na inny obieg bez wskazania zastepstwa - obieg nie jest zmieniany (po awaryjnym zamknięciu okna)

            string s_sql;
            // s_przekazanie is written into the przekazanie column of an inserted row; it stays
            // "sugerowane" unless the caller forces a command through par_opcja.
            string s_komenda = "";
            string s_przekazanie = "sugerowane";
            // Starts equal to par_obieg, so any command that keeps the current stage hands it back
            // unchanged.
            int inte_gotolp = par_obieg;
            int inte_maidsq = 0;
            int inte_usersq = 0;
            int inte_userza = 0;

            // A recipient name containing "-z-" or "=z=" marks acting for someone else; only then
            // do user_id_zas and user_id_za get values, otherwise both are written as null.
            if (par_user_nazwa_do.IndexOf("-z-") >= 0) // zastępstwo/upoważnienie
            {
                inte_usersq = par_userdo;
                inte_userza = par_userza;
            }
            if (par_user_nazwa_do.IndexOf("=z=") >= 0) // zastępstwo nie zdefiniowane dni
            {
                inte_usersq = par_userdo;
                inte_userza = par_userza;
            }

            // sprawdzenie czy został już utworzony obieg dokumentu
            s_sql = "SELECT obieg_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + par_obieg.ToString();
            // -100 is passed as the second argument, and the test inte_obiegsq >= 0 below tells an
            // existing row with this obieg_lp apart from that value.
            int inte_obiegsq = FunBaza.ExecuteSelectIntInTrans(s_sql, -100, par_con, par_trans);

            // Branch precedence: an explicit par_opcja first, then a draft (par_obieg == -1), then
            // a forced jump (par_goto_lp > 0), then an existing row for par_obieg, and only then
            // the stage search. For example, par_obieg 3 with par_goto_lp 5 gives updateetap on
            // etap_lp 5 even when obieg_lp 3 already exists.
            if (par_opcja.Length > 0)
            {
                s_komenda = par_opcja;
                s_przekazanie = "bezwzględne";
            }
            else if (par_obieg == -1)  // zapis robocznego dokumentu
                s_komenda = "updatewstepna";
            else if (par_goto_lp > 0)  // wymuszone przejście do etapu o numerze par_goto_lp
            {
                inte_gotolp = par_goto_lp;
                s_komenda = "updateetap";
            }
            else if (inte_obiegsq >= 0)  // istnieje wpis w tabeli otbiegu
            {
                    s_komenda = "aktualizacja";
            }
            else  // utworzenie nowego obiegu dokumentu
            {
                // ustalanie etapu obiegu
                s_sql = "SELECT etap_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + par_obieg.ToString() + " And user_id_ma IS NULL ";

                //pierwszy etap rozwiązanie prowzorcze i przypadek gdy dokument wielokrotnie przekazywany jednemu userowi
                inte_obiegsq = FunBaza.ExecuteSelectIntInTrans(s_sql, 0, par_con, par_trans);
                // The stage search for a running circulation first tries etap_lp = par_obieg. If
                // that stage is not free, it probes the next three stages that are still unmarked
                // (user_id_ma null) and name a user or group. For example, par_obieg 2 with stages
                // 2 and 3 taken and stage 4 free for a user leaves inte_obiegsq = 4. If stages 3,
                // 4 and 5 are all taken, it stays 0.
                if (par_obieg > 0)
                {
                    if (inte_obiegsq == 0)
                    {
                        s_sql = "SELECT etap_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + (par_obieg + 1).ToString() + " And user_id_ma IS NULL And (user_id > 0 OR user_grupa_id > 0) ";
                        inte_obiegsq = FunBaza.ExecuteSelectIntInTrans(s_sql, 0, par_con, par_trans);
                        if (inte_obiegsq == 0)
                        {
                            // drugi etap obiegu
                            s_sql = "SELECT etap_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + (par_obieg + 2).ToString() + " And user_id_ma IS NULL And (user_id > 0 OR user_grupa_id > 0) ";
                            inte_obiegsq = FunBaza.ExecuteSelectIntInTrans(s_sql, 0, par_con, par_trans);
                            if (inte_obiegsq == 0)
                            {
                                // trzeci etap obiegu
                                s_sql = "SELECT etap_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + (par_obieg + 3).ToString() + " And user_id_ma IS NULL And (user_id > 0 OR user_grupa_id > 0) ";
                                inte_obiegsq = FunBaza.ExecuteSelectIntInTrans(s_sql, 0, par_con, par_trans);
                            }
                        }
                    }
                    else if (par_opcja == "")  // najmlodszy ale wraca do poprzedniego usera to konczy sie nie opowiednim timeline-m
                    {
                        // maksymalny etap z wpisem ma
                        s_sql = "SELECT max(etap_lp) FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And user_id_ma IS NOT NULL ";
                        int inte_maxobieg = FunBaza.ExecuteSelectIntInTrans(s_sql, 0, par_con, par_trans);

                        // nr najemodszego etapu bez wpisy ma
                        s_sql = "SELECT etap_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + (inte_maxobieg + 1).ToString() + " And user_id_ma IS NULL ";
                        inte_obiegsq = FunBaza.ExecuteSelectIntInTrans(s_sql, 0, par_con, par_trans);

                        // przegladnięcie user_id najmlodszego bez wpisu ma
                        s_sql = "SELECT user_grupa_id, user_id FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + inte_obiegsq.ToString();
                        int inte_iduser = 0;
                        // Returns user_grupa_id and passes user_id back through inte_iduser; when
                        // inte_obiegsq is 0, this looks at etap_lp 0.
                        int inte_idgrup = FunBaza.ExecuteSelectInt2InTrans(s_sql, 0, 0, ref inte_iduser, par_con, par_trans);

                        // With no group and a negative user_id on that stage, the target falls
                        // back to the lowest unmarked stage that names a user, or a group with
                        // user_id 0.
                        if (inte_idgrup == 0 & inte_iduser < 0)           // brak obiegu
                        {
                            // w przypadku zdefiniowania obiegu na konkretnego usera trzeba odszukac min etapu bez wpisu ma i wymloby ta pozycje nadpisac do user_id
                            s_sql = "SELECT min(etap_lp) FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And user_id_ma IS NULL And (user_id > 0 OR (user_id = 0 And user_grupa_id > 0)) ";
                            inte_obiegsq = FunBaza.ExecuteSelectIntInTrans(s_sql, 0, par_con, par_trans);
                        }
                    }
                }
                // A positive inte_obiegsq is a stage row to claim. What follows depends on whether
                // that stage belongs to par_userma, either directly or through a group.
                if (inte_obiegsq > 0)  // istnieje wpis w tabeli otbiegu na koleny etap ale przypisany do innego usera
                {
                    int inte_idgrup = 0;
                    s_sql = "SELECT user_id, user_grupa_id FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + inte_obiegsq.ToString();
                    // Here -1 is passed for both columns, and a user_id below 0 ends the method
                    // with an empty string.
                    int inte_obiegidsq = FunBaza.ExecuteSelectInt2InTrans(s_sql, -1, -1, ref inte_idgrup, par_con, par_trans);
                    if (inte_obiegidsq < 0)
                    {
                        return "";
                    }
                    else
                    {
                        // user ma niezatwierdzony prawidłowy rekord to umożliwiamy update tak jak dla sql == 'updateetap'
                        bool bool_usedan = false;
                        // A group stage (user_id 0 with a group above 0) counts as par_userma's
                        // when db_users lists par_userma in that group.
                        if (inte_obiegidsq == 0 & inte_idgrup > 0)
                        {
                            s_sql = "SELECT * FROM db_users WHERE user_id = " + par_userma.ToString() + " And grupa_id = " + inte_idgrup.ToString();
                            if (FunBaza.Exists(s_sql)) bool_usedan = true;
                        }
                        // The stage belongs to par_userma, so updateetapuser marks it and also
                        // stores par_userma in user_id, binding a group stage to the concrete
                        // user.
                        if (par_userma == inte_obiegidsq || bool_usedan)
                        {
                            inte_gotolp = inte_obiegsq;
                            inte_maidsq = par_userma;
                            s_komenda = "updateetapuser";
                        }
                        else // nadpisanie wpisu (etapu) gdy kolejny user niewybrany jako do, np na wyjeździe
                        {
                            // szukamy czy nie ma nikogo wybranego o nr lp == obieg+1
                            s_sql = "SELECT etap_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp is null And user_id = " + par_userma.ToString() + " ORDER BY etap_lp ";
                            inte_obiegsq = FunBaza.ExecuteSelectIntInTrans(s_sql, 0, par_con, par_trans);
                            if (inte_obiegsq > 0)
                            {
                                inte_gotolp = inte_obiegsq;
                                s_komenda = "updateetap";
                            }
                            else  // przypadek gdy obieg robiony na grupę ale dokument został wycofany i trzeba zaczepic pozycje grupy
                            {
                                // Last resort: a not-yet-reached group stage (user_id 0) whose
                                // group contains par_userma, found by joining db_users. It is
                                // claimed the same way as a matching group stage above.
                                s_sql = "SELECT o.etap_lp FROM for_dokumenty_obieg as o, db_users as u WHERE o.user_grupa_id = u.grupa_id And o.for_id = " + par_forid.ToString() + " And o.obieg_lp is null and o.user_id = 0 And u.user_id = " + par_userma.ToString() + " ORDER BY o.etap_lp ";
                                inte_obiegsq = FunBaza.ExecuteSelectIntInTrans(s_sql, 0, par_con, par_trans);
                                if (inte_obiegsq > 0)
                                {
                                    inte_gotolp = inte_obiegsq;
                                    inte_maidsq = par_userma;
                                    s_komenda = "updateetapuser";
                                }
                                else if (inte_obiegsq == 0)
                                {
                                    // No stage matched at all, so a new row is inserted instead.
                                    s_komenda = "nowyobieg";
                                }
                                else
                                {
                                    // A negative result ends the method with an empty string and
                                    // par_obieg unchanged.
                                    return "";
                                }
                            }
                        }
                    }
                }
                else if (inte_obiegsq == 0) // dodaj nowy wpis w tabeli obiegu
                {
                    // None of the lookups found a stage row, so a new circulation row is inserted.
                    s_komenda = "nowyobieg";
                }
            }

            // przygotowanie komendy SQL
            if (s_komenda == "aktualizacja") // aktualizacja wpisu
            {
                // Rewrites the row already recorded for obieg_lp = par_obieg: version, recipient,
                // note and substitution ids change, while the author columns user_id_ma and
                // data_ma keep their values.
                s_sql = "UPDATE for_dokumenty_obieg SET dok_wersja = @dok_wersja, " +
                        "user_id_do = @user_id_do, data_do = @data_do, uwagi_ma = '@uwagi_ma', user_id_zas = @user_id_zas, " +
                        "user_id_za = @user_id_za " +
                        "WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + par_obieg.ToString();
                s_sql = s_sql.Replace("@dok_wersja", par_wersja.ToString());
                s_sql = s_sql.Replace("@uwagi_ma", FunSys.SqlText(par_uwagima));
                // @user_id_zas is replaced before @user_id_za because the shorter name is a prefix
                // of the longer one; in the reverse order "@user_id_zas" would turn into the za
                // value followed by "s".
                s_sql = s_sql.Replace("@user_id_zas", inte_usersq > 0 ? inte_usersq.ToString() : "null");
                s_sql = s_sql.Replace("@user_id_za", inte_userza > 0 ? inte_userza.ToString() : "null");
                // When gridPola is tagged "modyfikacja", ", edycja = 1" is spliced in front of
                // WHERE, so the same statement also flags the row as edited.
                if (gridPola.Tag != null && gridPola.Tag.ToString() == "modyfikacja")
                    s_sql = s_sql.Replace("WHERE", ", edycja = 1 WHERE");
            }
            else if (s_komenda == "nowyobieg")  // utworzenie nowego obiegu dokumentu
            {
                // The inserted row is authored by ParBaza.UserID, not par_userma; data_ma is
                // server time via GETDATE() and user_grupa_id is 0.
                s_sql = "INSERT INTO for_dokumenty_obieg (for_id, dok_wersja, lp, obieg_lp, user_id, user_grupa_id, " +
                        "user_id_ma, user_id_do, data_ma, data_do, uwagi_ma, user_id_za, user_id_zas, przekazanie) " +
                        "VALUES (@for_id, @dok_wersja, @nowe_lp, @obieg_lp, @user_id, @user_grupa_id, @user_id_ma, @user_id_do, " +
                        "@data_ma, @data_do, '@uwagi_ma', @user_id_za, @user_id_zas, '@przekazanie') ";
                s_sql = s_sql.Replace("@for_id", par_forid.ToString());
                s_sql = s_sql.Replace("@dok_wersja", par_wersja.ToString());
                s_sql = s_sql.Replace("@user_id_zas", inte_usersq > 0 ? inte_usersq.ToString() : "null");
                s_sql = s_sql.Replace("@user_id_za", inte_userza > 0 ? inte_userza.ToString() : "null");
                // lp is numbered per document version: 0 for obieg 0, otherwise one more than the
                // highest lp of this for_id and dok_wersja. For example, existing lp values 0, 1
                // and 2 give 3.
                if (par_obieg == 0)
                    s_sql = s_sql.Replace("@nowe_lp", "0");
                else
                {
                    int inte_nextlp = FunBaza.ExecuteSelectIntInTrans("SELECT max(lp) FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And dok_wersja = " + par_wersja.ToString(), 0, par_con, par_trans);
                    s_sql = s_sql.Replace("@nowe_lp", (inte_nextlp + 1).ToString());
                }
                s_sql = s_sql.Replace("@przekazanie", s_przekazanie);
                s_sql = s_sql.Replace("@obieg_lp", par_obieg.ToString());
                s_sql = s_sql.Replace("@data_ma", "GETDATE()");
                s_sql = s_sql.Replace("@user_grupa_id", "0");
                s_sql = s_sql.Replace("@user_id_ma", ParBaza.UserID.ToString());
                s_sql = s_sql.Replace("@uwagi_ma", FunSys.SqlText(par_uwagima));
            }
            else if (s_komenda == "updateetap")
            {
                // Claims the stage row etap_lp = inte_gotolp for par_userma and stamps it with
                // par_obieg as its obieg_lp.
                s_sql = "UPDATE for_dokumenty_obieg SET obieg_lp = @obieg_lp, dok_wersja = @dok_wersja, user_id_ma = @user_id_ma, user_id_do = @user_id_do, data_ma = @data_ma, data_do = @data_do, uwagi_ma = '@uwagi_ma' WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + inte_gotolp.ToString();
                s_sql = s_sql.Replace("@obieg_lp", par_obieg.ToString());
                s_sql = s_sql.Replace("@dok_wersja", par_wersja.ToString());
                // data_ma gets the client clock as a quoted sortable "s" timestamp, so the
                // GETDATE() replacement after it finds no placeholder left.
                s_sql = s_sql.Replace("@data_ma", "'" + DateTime.Now.ToString("s") + "'");
                s_sql = s_sql.Replace("@data_ma", "GETDATE()");
                s_sql = s_sql.Replace("@user_id_ma", par_userma.ToString());
                s_sql = s_sql.Replace("@uwagi_ma", FunSys.SqlText(par_uwagima));
                if (gridPola.Tag != null && gridPola.Tag.ToString() == "modyfikacja")
                    s_sql = s_sql.Replace("WHERE", ", edycja = 1 WHERE");
            }
            else if (s_komenda == "updateetapuser")
            {
                // Same as updateetap, plus user_id = inte_maidsq, which the stage selection set to
                // par_userma.
                s_sql = "UPDATE for_dokumenty_obieg SET obieg_lp = @obieg_lp, dok_wersja = @dok_wersja, user_id = @user_maid, user_id_ma = @user_id_ma, user_id_do = @user_id_do, data_ma = @data_ma, data_do = @data_do, uwagi_ma = '@uwagi_ma' WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + inte_gotolp.ToString();
                s_sql = s_sql.Replace("@obieg_lp", par_obieg.ToString());
                s_sql = s_sql.Replace("@dok_wersja", par_wersja.ToString());
                s_sql = s_sql.Replace("@data_ma", "GETDATE()");
                s_sql = s_sql.Replace("@user_id_ma", par_userma.ToString());
                s_sql = s_sql.Replace("@uwagi_ma", FunSys.SqlText(par_uwagima));
                s_sql = s_sql.Replace("@user_maid", inte_maidsq.ToString());
                if (gridPola.Tag != null && gridPola.Tag.ToString() == "modyfikacja")
                    s_sql = s_sql.Replace("WHERE", ", edycja = 1 WHERE");
            }
            else if (s_komenda == "updatewstepna")  // wstawianie wpisu z wykluczeniem wartosci w polach do_user_id i do_data
            {
                // A draft row: lp and obieg_lp are 0 and the recipient columns are left out, so
                // the shared @user_id_do/@data_do fill below has nothing to replace here.
                s_sql = "INSERT INTO for_dokumenty_obieg (for_id, dok_wersja, lp, obieg_lp, user_id, user_grupa_id, " +
                        "user_id_ma, data_ma) " +
                        "VALUES (@for_id, @dok_wersja, @nowe_lp, @obieg_lp, @user_id, @user_grupa_id, @user_id_ma, @data_ma) ";
                s_sql = s_sql.Replace("@for_id", par_forid.ToString());
                s_sql = s_sql.Replace("@dok_wersja", par_wersja.ToString());
                s_sql = s_sql.Replace("@nowe_lp", "0");
                s_sql = s_sql.Replace("@obieg_lp", "0");
                // @user_id_ma must be filled before @user_id because "@user_id" is also the start
                // of "@user_id_ma"; the reverse order would leave the id followed by "_ma" in the
                // SQL.
                s_sql = s_sql.Replace("@user_id_ma", ParBaza.UserID.ToString());
                s_sql = s_sql.Replace("@user_id", ParBaza.UserID.ToString());
                s_sql = s_sql.Replace("@user_grupa_id", "0");
                s_sql = s_sql.Replace("@data_ma", "GETDATE()");
            }
            
            // Shared fill for every command. A positive par_userdo sets the recipient and stamps
            // data_do with GETDATE(); 0 or less writes null to both.
            if (par_userdo > 0)
            {
                s_sql = s_sql.Replace("@user_id_do", par_userdo.ToString());
                s_sql = s_sql.Replace("@data_do", "GETDATE()");
            }
            else
            {
                s_sql = s_sql.Replace("@user_id_do", "null");
                s_sql = s_sql.Replace("@data_do", "null");
            }
            // Runs last because "@user_id" is a prefix of every other user placeholder. By this
            // point only the bare user_id column of the nowyobieg insert still carries it, and it
            // receives ParBaza.UserID.
            s_sql = s_sql.Replace("@user_id", ParBaza.UserID.ToString());

            // An empty command text is reported through FunSys.ErrorHandler with the inputs joined
            // by "|" in the order for_id, version, obieg, od, ma, do, note; the empty string is
            // still returned.
            if (s_sql.Length == 0)
            {
                Exception moj_err = new Exception("Błąd ustalania komendy obiegu dokumentów");
                moj_err.Source = Application.ProductName;
                string lista_par = par_forid.ToString() + "|" + par_wersja.ToString() + "|" + par_obieg.ToString() + "|" + par_userod.ToString() + "|" + par_userma.ToString() + "|" + par_userdo.ToString() + "|" + par_uwagima;
                FunSys.ErrorHandler(moj_err, "Błąd obiegu dokumentu.", lista_par);
            }

            // zwrócenie parametrów do procedury wywołującej
            par_obieg = inte_gotolp;

            // par_obieg has just been set to inte_gotolp, so the caller learns the etap_lp
            // actually targeted, for example 5 after a forced jump from 3.
            return s_sql;
        }

        /// <summary>
        /// After a successful DokumentAllZapisz(true), closes whichever of pan_panel and
        /// pan_wczytaj is showing, unlocks the list and document toolbar, collapses the editor half
        /// of splitFORMS and disables butZastosuj. A failed save leaves the layout as it was.
        /// </summary>
        private void butZapisz_Click(object sender, EventArgs e)
        {
            if (DokumentAllZapisz(true))
            {
                if (pan_panel.Visible)
                {
                    pan_panel.Visible = false;
                    splitFORMS.Enabled = true;
                    toolDokument.Visible = true;
                    BlokujDokument(false);
                }
                if (pan_wczytaj.Visible)
                {
                    pan_wczytaj.Visible = false;
                    splitFORMS.Enabled = true;
                    toolDokument.Visible = true;
                    BlokujDokument(false);
                }
                toolKartoteka.Visible = true;
                splitFORMS.Panel2Collapsed = true;
                butZastosuj.Enabled = false;
            }
        }

        private void gridFORMS_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Acts only on a right-click over a data cell; header cells have negative indexes and
            // other mouse buttons are ignored.
            if (e.RowIndex >= 0 & e.ColumnIndex >= 0 & e.Button == MouseButtons.Right)
            {
                // wyczyszczenie zaznaczonych wierszy
                if (gridFORMS.SelectedRows.Count < 2)
                {
                    // With fewer than two rows selected, the old selection is dropped so the
                    // clicked row becomes the only one; a multi-row selection is kept and the
                    // clicked row joins it.
                    foreach (DataGridViewRow vrow in gridFORMS.SelectedRows)
                    {
                        vrow.Selected = false;
                    }
                }
                gridFORMS.Rows[e.RowIndex].Selected = true;

                // display contextmenu strip at correct location (where user clicked mouse)
                RowUstawDostep(e.RowIndex, gridFORMS.SelectedRows.Count);
                // With the editor open, the first selected document is loaded so the menu acts on
                // what is displayed.
                if (!splitFORMS.Panel2Collapsed)
                {
                    if (gridFORMS.SelectedRows.Count > 0)
                    {
                        long for_id = (long)gridFORMS.SelectedRows[0].Cells["for_id"].Value;
                        DokumentAllWczytaj(for_id);
                    }
                }
                // e.X and e.Y are relative to the clicked cell, so the cell's display rectangle is
                // added to place the menu at the pointer inside gridFORMS.
                Rectangle rect = gridFORMS.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                mnuFORMS.Show(gridFORMS, rect.Left + e.X, rect.Top + e.Y);
            }
        }

        private void RowUstawDostep(int par_nrwiersz, int licz_wierszy)
        {
            // Edit, preview and delete are enabled only when exactly one row is selected.
            if (par_nrwiersz >= 0 && licz_wierszy == 1)
            {
                butKarEdycja.Enabled = true;
                butKarPodglad.Enabled = true;
                butKarUsun.Enabled = true;
                // Edit is offered only when both u0__symbol and u2__symbol equal
                // ParBaza.UserSymbol and u3__symbol is empty. A filled u3__symbol swaps edit for
                // preview, and a row not matching the user in both columns shows preview only and
                // cannot be deleted.
                if (gridFORMS.Rows[par_nrwiersz].Cells["u0__symbol"].Value.ToString() == ParBaza.UserSymbol && gridFORMS.Rows[par_nrwiersz].Cells["u2__symbol"].Value.ToString() == ParBaza.UserSymbol)
                {
                    if (gridFORMS.Rows[par_nrwiersz].Cells["u3__symbol"].Value.ToString().Length > 0)
                    {
                        butKarEdycja.Visible = false;
                        butKarPodglad.Visible = true;
                    }
                    else
                    {
                        butKarEdycja.Visible = true;
                        butKarPodglad.Visible = false;
                    }
                }
                else
                {
                    butKarEdycja.Visible = false;
                    butKarPodglad.Visible = true;
                    butKarUsun.Enabled = false;
                }
            }
            else
            {
                // No valid row, or several rows selected: all three buttons are disabled while
                // their visibility stays as it was.
                butKarEdycja.Enabled = false;
                butKarPodglad.Enabled = false;
                butKarUsun.Enabled = false;
            }
        }

        private void gridFORMS_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Skips all handling while blok_start is set during loading.
            if (blok_start)
                return;

            RowUstawDostep(e.RowIndex, gridFORMS.SelectedRows.Count);
            if (!splitFORMS.Panel2Collapsed)
            {
                // With the editor open, the entered row's document is loaded unless the editor
                // holds a new document or already shows that for_id in ParDok.for_id, which avoids
                // reloading on repeated row entry.
                if (tabDokument.Text != "Nowy dokument")
                {
                    long for_id = (long)gridFORMS.Rows[e.RowIndex].Cells["for_id"].Value;
                    if (for_id != ParDok.for_id)
                        DokumentAllWczytaj(for_id);
                }
            }
            else if (pan_panel.Visible && pan_panel.Tag.ToString() == "wydruk" & gridFORMS.RowCount > 0)
            {
                // Print-preview branch, reached when pan_panel is visible, tagged "wydruk" and the
                // grid has rows; & binds tighter than &&, so the tag and row-count tests form one
                // operand.
                panWydruk pan_prev = (panWydruk)pan_panel.Controls["panWydruk"];

                // wydruk dokumentu do podglądu
                if (pan_prev.RapRodzaj == "dokument")  // wydruk dokumentu
                {
                    // Repaints the grid before the report parameters are read from it.
                    gridFORMS.Update();
                    ParametryRaportu rap_pomoc = default(ParametryRaportu);
                    if (gridFORMS.SelectedRows.Count > 0)
                    {
                        // for_id, title and template come from the first selected row, register
                        // numbers span the first to the last selected row, and rej_docs lists
                        // for_ids only when several rows are selected.
                        rap_pomoc.dok_id = (long)gridFORMS.SelectedRows[0].Cells["for_id"].Value;
                        rap_pomoc.rej_nrod = gridFORMS.SelectedRows[0].Cells["rej_numer"].Value.ToString();
                        rap_pomoc.rej_nrdo = gridFORMS.SelectedRows[gridFORMS.SelectedRows.Count - 1].Cells["rej_numer"].Value.ToString();
                        rap_pomoc.raptytul = gridFORMS.SelectedRows[0].Cells["sd__nazwa"].Value.ToString() + " Nr " +
                            gridFORMS.SelectedRows[0].Cells["dok_numer"].Value.ToString();
                        rap_pomoc.rej_docs = KartotekaSelectedCells(gridFORMS, "for_id");
                        rap_pomoc.dok_szablon = DokumentSzablonDrukOdczyt(rap_pomoc.dok_id, 0, true); // pobranie szablonu dla wskazanego zrodlowego for_id
                    }
                    else
                    {
                        // With no selection, the report gets empty document parameters but still
                        // the fixed settings below.
                        rap_pomoc.dok_id = 0;
                        rap_pomoc.raptytul = "";
                        rap_pomoc.rej_nrod = "";
                        rap_pomoc.rej_nrdo = "";
                        rap_pomoc.rej_docs = "";
                        rap_pomoc.dok_szablon = "";
                    }
                    rap_pomoc.raprodzaj = "dokument";
                    rap_pomoc.rapnazwa = "Dokument";
                    rap_pomoc.kartreepath = akt_treemenu.SelectedNode.FullPath;
                    rap_pomoc.karnazwa = this.Name;
                    // karkomenda passes the grid's current SELECT text, so the report can rebuild
                    // the same list.
                    rap_pomoc.karkomenda = adapter.SelectCommand.CommandText;
                    rap_pomoc.karokno = this;
                    rap_pomoc.rapfiltr = "aktualne";
                    rap_pomoc.rej_id = ParRej.rej_id;
                    if (pan_prev != null)
                        pan_prev.RaportOdczyt(rap_pomoc, false);
                }
                // When the report source is a document, the editor state is also switched to the
                // entered row's document, unless it is already loaded.
                if (pan_prev.RapZrodlo == "dokument")
                {
                    long for_id = (long)gridFORMS.Rows[e.RowIndex].Cells["for_id"].Value;
                    if (for_id != ParDok.for_id)
                        DokumentAllWczytaj(for_id);
                }
            }
            // ost_wiersz keeps the index of the row entered last.
            ost_wiersz = e.RowIndex;
        }

        /// <summary>
        /// Joins the column values of the selected rows with commas, only when more than one row is
        /// selected; one row or none gives "". For example, for_id 12, 15 and 20 give "12,15,20"
        /// after the trailing comma is cut. Order follows grid.SelectedRows.
        /// </summary>
        private string KartotekaSelectedCells(DataGridView grid, string kol_nazwa)
        {
            string s_cells = "";
            if (grid.SelectedRows.Count > 1)
            {
                foreach (DataGridViewRow vrow in grid.SelectedRows)
                {
                    s_cells += vrow.Cells[kol_nazwa].Value.ToString() + ",";
                }
                if (s_cells.Length > 0)
                    s_cells = s_cells.Substring(0, s_cells.Length - 1);
            }
            return s_cells;
        }

        private void gridFORMS_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (blok_start)
                return;

            // With the editor open, leaving the row is cancelled when DokumentMoznaZamknac
            // refuses, so the current row stays selected.
            if (!splitFORMS.Panel2Collapsed)
            {
                if (!DokumentMoznaZamknac())
                    e.Cancel = true;
            }
        }

        private void txtdok_numer_TextChanged(object sender, EventArgs e)
        {
            // Outside loading, any change to the number enables butZastosuj to mark unsaved edits.
            if (!blok_start)
                butZastosuj.Enabled = true;
        }

        private void txtdok_data_ValueChanged(object sender, EventArgs e)
        {
            // Same unsaved-edit marking for the date.
            if (!blok_start)
                butZastosuj.Enabled = true;
        }

        private void cmbdo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a recipient also enables butZapisz, not only butZastosuj.
            if (!blok_start)
            {
                butZastosuj.Enabled = true;
                butZapisz.Enabled = true;
            }
        }

        private void cmbod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the butZastosuj line is guarded by blok_start. The block below also runs during
            // loading whenever PoleWImieniu is set and the document has not entered circulation
            // (dok_obieg 0).
            if (!blok_start)
                butZastosuj.Enabled = true;
            if (ParBaza.PoleWImieniu && ParDok.dok_obieg == 0)
            {
                // The four superior ids are cleared first, so choosing no user leaves them all at
                // 0.
                ParDok.UserIDNad = 0;
                ParDok.UserIDKon = 0;
                ParDok.UserIDNad2 = 0;
                ParDok.UserIDNad3 = 0;
                int int_userid = FunSys.PodstawNullValue(cmbod.SelectedValue, 0);
                if (int_userid > 0)
                {
                    this.Update();
                    // Each call returns the first column and writes the second into its ref
                    // argument, filling UserIDNad/UserIDKon and UserIDNad2/UserIDNad3 from the
                    // selected user's db_users row.
                    ParDok.UserIDNad = FunBaza.ExecuteSelectInt2("SELECT user_id_nad, user_id_kon FROM db_users WHERE user_id = " + int_userid.ToString(),
                        0, 0, ref ParDok.UserIDKon);
                    ParDok.UserIDNad2 = FunBaza.ExecuteSelectInt2("SELECT user_id_nad2, user_id_nad3 FROM db_users WHERE user_id = " + int_userid.ToString(),
                        0, 0, ref ParDok.UserIDNad3);
                    // UstawDo then runs with the refreshed ids and the current document's for_id,
                    // obieg and dok_id.
                    UstawDo(ParDok.for_id, ParDok.dok_obieg, ParDok.dok_id, ParBaza.UserDoUser, ParBaza.UserDoUserBezAkceptacji, true);
                }
                // The displayed name goes to the @PoleWImieniu entry of gridPola even when no user
                // id was resolved.
                DokumentPolaAktual(gridPola, "@PoleWImieniu", cmbod.Text);
            }
        }

        private void gridPola_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError at all keeps DataGridView from showing its default error dialog
            // for values it cannot format or parse.
            e.Cancel = false;
        }

        private void mnuFORMSWyglad_Click(object sender, EventArgs e)
        {
            DialogResult iResult;
            iResult = MessageBox.Show(this, "Zapamiętany zostanie wygląd tablicy okna dokumentów. Zapisane zostaną ustawienia kolejności i szerokości kolumn oraz porządek sortowania\n[Tak] - zapamiętać wygląd okna\n[Nie] - przywrócić ustawienia standardowe\n[Anuluj] - rezygnacja z operacji",
                "Wygląd okna", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Yes stores the current column order, widths and sort under "Dokumenty" with flag
            // "1"; No calls the same routine with "0", which the prompt describes as restoring the
            // standard layout; Cancel does nothing.
            if (iResult == DialogResult.Yes)
                FunSys.WygladGridZapisz("Dokumenty", gridFORMS, "1", "0");
            else if (iResult == DialogResult.No)
                FunSys.WygladGridZapisz("Dokumenty", gridFORMS, "0", "0");
        }

        private void mnuFORMSUsun_Click(object sender, EventArgs e)
        {
            // The menu entry runs the delete button path, including the DokumentMoznaZamknac
            // check.
            butKarUsun_Click(sender, e);
        }

        private void mnuFORMSOdswiez_Click(object sender, EventArgs e)
        {
            KartotekaOdswiez(0, false);
        }

        private void butfiltr_Click(object sender, EventArgs e)
        {
            // The button both defines and applies filters: captioned "Definiuj..." it opens
            // dlgFiltr modelessly with the current filter name and grid columns; otherwise it
            // reloads the list.
            if (butfiltr.Text == "Definiuj...")
            {
                akt_filtr.nazwa = cmbfiltr.Text;
                dlgFiltr filtr = new dlgFiltr(this, this.Name, gridFORMS.Columns, akt_filtr);
                filtr.Show(this);
            }
            else
                KartotekaOdswiez(0, false);
        }

        private void txtfiltr_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the filter box reloads the list with the current filter.
            if (e.KeyCode == Keys.Return)
                KartotekaOdswiez(0, false);
        }

        private void karFORMS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // blokuje wielokrotne wchodzenie z kolumnami Wskazanie i Paczka w GridView
            pan_panel.Visible = false;
            pan_wczytaj.Visible = false;
            // PoczatkoweZapisz runs only after both panels are hidden.
            PoczatkoweZapisz();
        }

        private void butKarUsun_Click(object sender, EventArgs e)
        {
            // Deletion stops when the open document cannot be closed; otherwise the first selected
            // row's document goes to DokumentAllUsun.
            if (!DokumentMoznaZamknac())
                return;
            
            if (gridFORMS.SelectedRows.Count > 0)
            {
                long for_id = (long)gridFORMS.SelectedRows[0].Cells["for_id"].Value;
                DokumentAllUsun(for_id);
            }
        }

        /// <summary>
        /// Deletes one document after checks against its stored row. Every refusal shows a message
        /// and returns false; a database error is rolled back and reported; success reloads the
        /// list and refreshes the tree counters.
        /// </summary>
        private bool DokumentAllUsun(long par_forid)
        {
            if (gridFORMS.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "Wskaż dokument podlegający usunięciu i spróbuj ponownie.", "Błąd usuwania dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            string sqlSelect = "SELECT * FROM for_dokumenty WHERE for_id = " + par_forid.ToString();
            OleDbDataReader odr_dokument = FunBaza.ExecuteReader(sqlSelect);
            // A missing reader or missing row returns false without any message.
            if (odr_dokument == null)
                return false;
            if (!odr_dokument.Read())
                return false;

            // ParRej.rej_id is set before any check, so it stays changed even when deletion is
            // refused; DokNumerRejOstatni below relies on it.
            ParRej.rej_id = (int)odr_dokument["rej_id"];
            string dok_numer = odr_dokument["dok_numer"].ToString();
            string rej_order = odr_dokument["rej_order"].ToString();
            int dok_obieg = (int)odr_dokument["dok_obieg"];
            int user_id_ma = (int)odr_dokument["user_id_ma"];
            int iduserdo = 0;
            if (!odr_dokument.IsDBNull(odr_dokument.GetOrdinal("user_id_do")))
                iduserdo = (int)odr_dokument["user_id_do"];
            string rej_numer = odr_dokument["rej_numer"].ToString();
            DateTime rej_data = Convert.ToDateTime(odr_dokument["rej_data"]);
            // The reader is closed before any message box or transaction is opened.
            odr_dokument.Close();
            odr_dokument.Dispose();

            // sprawdzenie czy dokument nie jest w obiegu
            if (dok_obieg > 0)
            {
                MessageBox.Show(this, "Dokument jest w obiegu i nie może zostać usunięty.", "Błąd usuwania dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // sprawdzenie czy dokument nie jest własnością innego użytkownika
            if (user_id_ma != ParBaza.UserID)
            {
                MessageBox.Show(this, "Dokument należy do innego użytkownika i nie może zostać usunięty.", "Błąd usuwania dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // sprawdzenie czy nie jest zdyspoinowane
            if (iduserdo > 0)
            {
                MessageBox.Show(this, "Dokument został zadysponowany. Wycofaj dyspozycję i spróbuj ponownie.", "Błąd usuwania dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // sprawdzenie czy usuwany jest ostatni dokument z danego rejestru
            string rej_order_next = FunProg.DokNumerRejOstatni(ParRej.rej_id, rej_data, ParRej.num_zerowanie);
            if (rej_order != rej_order_next)
            {
                MessageBox.Show(this, "Usunięty może zostać tylko ostatni dokument rejestru. Wskazany dokument nie jest ostatnim dokumentem.",
                    "Błąd usuwania dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // The confirmation defaults to No (Button2), so pressing Enter does not delete.
            if (MessageBox.Show(this, "Usunięty zostanie dokument Nr " + dok_numer +
                " zapisany w rejestrze pod numerem " + rej_numer + ". Usunąć dokument?",
                "Usuwanie dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                OleDbConnection con = null;
                OleDbTransaction trans = null;
                try
                {
                    // The child tables pola, decyzje, obieg and pliki are emptied before the
                    // for_dokumenty row, all in one transaction, so a failure partway leaves
                    // nothing removed.
                    FunBaza.TransBegin(ref con, ref trans);

                    // usunięcie Pola
                    sqlSelect = "DELETE FROM for_dokumenty_pola WHERE for_id = " + par_forid.ToString();
                    FunBaza.ExecuteNonQueryInTrans(sqlSelect, con, trans);

                    // usunięcie Decyzje
                    sqlSelect = "DELETE FROM for_dokumenty_decyzje WHERE for_id = " + par_forid.ToString();
                    FunBaza.ExecuteNonQueryInTrans(sqlSelect, con, trans);

                    // usunięcie Obiegi
                    sqlSelect = "DELETE FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString();
                    FunBaza.ExecuteNonQueryInTrans(sqlSelect, con, trans);

                    // usunięcie Pliki
                    sqlSelect = "DELETE FROM for_dokumenty_pliki WHERE for_id = " + par_forid.ToString();
                    FunBaza.ExecuteNonQueryInTrans(sqlSelect, con, trans);

                    // usunięcie Dokumentu
                    sqlSelect = "DELETE FROM for_dokumenty WHERE for_id = " + par_forid.ToString();
                    FunBaza.ExecuteNonQueryInTrans(sqlSelect, con, trans);

                    trans.Commit();
                    // Only after commit are the list reloaded and the tree's document counts
                    // refreshed.
                    KartotekaOdswiez(0, false);
                    FunProg.TreeMenuLiczbaDokumentowOdswiez(akt_treemenu);
                    return true;
                }
                catch (System.Exception moj_err)
                {
                    // Rolls back only while the transaction still has a connection; the error
                    // report carries sqlSelect, the last statement attempted.
                    if (trans != null && trans.Connection != null)
                        trans.Rollback();
                    if (con != null)
                    {
                        con.Close();
                        con.Dispose();
                    }
                    FunSys.ErrorHandler(moj_err, "Błąd usuwania dokumentu.", sqlSelect);
                    return false;
                }
            }
            else
                return false;
        }
    }
}
