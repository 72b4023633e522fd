/*
 * Keeps a form's decision rows and file attachments in step with the database, and handles grid
 * sorting and edit tracking. Decision rows are copied from the template tables into
 * for_dokumenty_decyzje, placeholder group codes -1 to -5 are resolved to concrete user ids, and
 * answers taken from gridPola are stamped with the step number that gave them. The same rows are
 * shown read-only in gridAkcept, either from the saved form or as a preview built from the
 * template. The write methods take par_dalej and return false at once when it is false, so a
 * caller can chain them and skip the rest after the first failure; the decision writers use the
 * caller's connection and transaction, while attachments open their own.
 */
namespace DMSForms {
    public partial class karFORMS : System.Windows.Forms.Form {
        /// <summary>
        /// With par_forid above zero it shows the decisions saved for that form; otherwise it
        /// previews the template decisions of document type par_dokid, resolving role placeholders
        /// against the current user.
        /// </summary>
        private void DokumentDecyzjeOdczyt(int par_dokid, long par_forid) {
            int lp = 0;
            string kom = "";
            if (par_forid > 0L) {
                // The first branch covers rows bound to a named user. The second covers rows with
                // user_id 0 that are bound only to a group, labelled with the group name and '
                // /... '. A NULL obieg_lp is turned into -1, which the loop below reads as "not
                // yet answered".
                kom = "SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as nazwa, a.user_id, COALESCE(g.grupa_id,0) as grupa_id, a.etap_lp, a.lp, COALESCE(a.obieg_lp,-1) as obieg_lp, a.akceptacja, a.tak, a.user_grupa_id FROM for_dokumenty_decyzje as a JOIN db_users as u ON a.user_id = u.user_id LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id " + " WHERE a.for_id = " + par_forid.ToString() + " UNION " + "SELECT g.nazwa + ' /... ' as nazwa, a.user_id, g.grupa_id, a.etap_lp, a.lp, COALESCE(a.obieg_lp,-1), a.akceptacja, a.tak, a.user_grupa_id FROM for_dokumenty_decyzje as a JOIN db_users_grupy AS g ON a.user_grupa_id = g.grupa_id " + "WHERE a.user_id = 0 And a.for_id = " + par_forid.ToString() + " ORDER BY a.etap_lp, obieg_lp ";
            }
            else {
                // Each UNION branch handles one kind of step: named user, group only, and the
                // codes -1 to -5, each given a bracketed label that the loop swaps for a real
                // name. Only the -1 branch also matches decisions at etap_lp 0. This query has no
                // tak or user_grupa_id column, so the loop reads those only when par_forid is
                // above zero.
                kom = "SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as nazwa, o.user_id, g.grupa_id, a.etap_lp, a.lp, null, a.akceptacja FROM slo_dokumenty_decyzje as a JOIN slo_dokumenty_obieg as o ON a.dok_id = o.dok_id and a.etap_lp = o.etap_lp JOIN db_users as u ON o.user_id = u.user_id LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id " + " WHERE o.dok_id = " + par_dokid.ToString() + " UNION " + "SELECT g.nazwa + ' /... ' as nazwa, o.user_id, g.grupa_id, a.etap_lp, a.lp, null, a.akceptacja FROM slo_dokumenty_decyzje as a JOIN slo_dokumenty_obieg as o ON a.dok_id = o.dok_id and a.etap_lp = o.etap_lp " + "JOIN db_users_grupy AS g ON o.user_grupa_id = g.grupa_id WHERE o.user_id = 0 And o.dok_id = " + par_dokid.ToString() + " UNION SELECT '[Wystawca dokumentu]' as nazwa, o.user_id, o.user_grupa_id, a.etap_lp, a.lp, null, a.akceptacja FROM slo_dokumenty_decyzje as a JOIN slo_dokumenty_obieg as o ON a.dok_id = o.dok_id and (a.etap_lp = o.etap_lp or a.etap_lp = 0) WHERE o.user_grupa_id = -1 And o.dok_id = " + par_dokid.ToString() + " UNION SELECT '[Bezpośredni przełożony]' as nazwa, o.user_id, o.user_grupa_id, a.etap_lp, a.lp, null, a.akceptacja FROM slo_dokumenty_decyzje as a JOIN slo_dokumenty_obieg as o ON a.dok_id = o.dok_id and a.etap_lp = o.etap_lp WHERE o.user_grupa_id = -2 And o.dok_id = " + par_dokid.ToString() + " UNION SELECT '[Kontroler]' as nazwa, o.user_id, o.user_grupa_id, a.etap_lp, a.lp, null, a.akceptacja FROM slo_dokumenty_decyzje as a JOIN slo_dokumenty_obieg as o ON a.dok_id = o.dok_id and a.etap_lp = o.etap_lp WHERE o.user_grupa_id = -3 And o.dok_id = " + par_dokid.ToString() + " " + "UNION SELECT '[Bezpośredni przełożony 2]' as nazwa, o.user_id, o.user_grupa_id, a.etap_lp, a.lp, null, a.akceptacja FROM slo_dokumenty_decyzje as a JOIN slo_dokumenty_obieg as o ON a.dok_id = o.dok_id and a.etap_lp = o.etap_lp WHERE o.user_grupa_id = -4 And o.dok_id = " + par_dokid.ToString() + " " + "UNION SELECT '[Bezpośredni przełożony 3]' as nazwa, o.user_id, o.user_grupa_id, a.etap_lp, a.lp, null, a.akceptacja FROM slo_dokumenty_decyzje as a JOIN slo_dokumenty_obieg as o ON a.dok_id = o.dok_id and a.etap_lp = o.etap_lp WHERE o.user_grupa_id = -5 And o.dok_id = " + par_dokid.ToString() + " ORDER BY a.lp ";
            }
            // Clearing first means repeated calls replace the rows rather than append to them.
            gridAkcept.Rows.Clear();
            // A null reader leaves the grid empty; rows are only added inside this block.
            System.Data.OleDb.OleDbDataReader rcd = FunBaza.ExecuteReader(kom);
            if (rcd != null) {
                while (rcd.Read()) {
                    lp++;
                    // The running counter numbers preview rows; for a saved form it is replaced by
                    // the stored lp.
                    string col0 = lp.ToString();
                    string tak = "False";
                    string colT = "";
                    int obieg_lp = -1;
                    int etap_lp_old = 0;
                    if (par_forid > 0L) {
                        col0 = rcd["lp"].ToString();
                        tak = rcd["tak"].ToString();
                        obieg_lp = System.Convert.ToInt32(rcd["obieg_lp"]);
                        // "Tak" marks a yes answer. "Nie" is shown only when obieg_lp is 0 or
                        // more, meaning a step has written the row. For example, tak False with
                        // obieg_lp -1 leaves the cell blank.
                        if (tak == "True") {
                            colT = "Tak";
                        }
                        else if (obieg_lp >= 0) {
                            colT = "Nie";
                        }
                    }
                    etap_lp_old = System.Convert.ToInt32(rcd["etap_lp"]);
                    int user_id = System.Convert.ToInt32(rcd["user_id"]);
                    int grupa_id = 0;
                    // In the preview query grupa_id can be NULL, because the first branch's LEFT
                    // JOIN has no COALESCE, so it falls back to 0.
                    if (!rcd.IsDBNull(rcd.GetOrdinal("grupa_id"))) {
                        grupa_id = System.Convert.ToInt32(rcd["grupa_id"]);
                    }
                    string col4 = "";
                    // Negative values show as blank. In preview mode obieg_lp stays -1, so this
                    // column is always empty there.
                    if (obieg_lp >= 0) {
                        col4 = obieg_lp.ToString();
                    }
                    string col5 = "";
                    if (etap_lp_old >= 0) {
                        col5 = etap_lp_old.ToString();
                    }
                    string col2 = rcd["nazwa"].ToString();
                    // Only preview rows carry the bracketed labels. They are resolved for
                    // ParBaza.UserID, the current user, not for whoever issued some earlier form.
                    if (par_forid == 0L) {
                        if (col2 == "[Wystawca dokumentu]") {
                            col2 = ParBaza.UserNazwa;
                        }
                        if (col2 == "[Bezpośredni przełożony]") {
                            // Looks up the user in the current user's user_id_nad column. The text
                            // passed to ExecuteSelectStr is the fallback, and an empty result gets
                            // the same text.
                            kom = "SELECT COALESCE(g.nazwa,'') + ' / ' +  un.nazwa + ' (bezp.przełożony)' as user_nazwa FROM db_users AS u LEFT JOIN db_users AS un ON u.user_id_nad = un.user_id LEFT JOIN db_users_grupy AS g ON un.grupa_id = g.grupa_id WHERE u.user_id = " + ParBaza.UserID.ToString();
                            col2 = FunBaza.ExecuteSelectStr(kom, "(brak bezp.przełożonego)");
                            if (col2 == "") {
                                col2 = "(brak bezp.przełożonego)";
                            }
                        }
                        if (col2 == "[Kontroler]") {
                            kom = "SELECT COALESCE(g.nazwa,'') + ' / ' +  un.nazwa + ' (kontroler)' as user_nazwa FROM db_users AS u LEFT JOIN db_users AS un ON u.user_id_kon = un.user_id LEFT JOIN db_users_grupy AS g ON un.grupa_id = g.grupa_id WHERE u.user_id = " + ParBaza.UserID.ToString();
                            col2 = FunBaza.ExecuteSelectStr(kom, "(brak kontrolera)");
                            if (col2 == "") {
                                col2 = "(brak kontrolera)";
                            }
                        }
                        if (col2 == "[Bezpośredni przełożony 2]") {
                            kom = "SELECT COALESCE(g.nazwa,'') + ' / ' +  un.nazwa + ' (bezp.przełożony 2)' as user_nazwa FROM db_users AS u LEFT JOIN db_users AS un ON u.user_id_nad2 = un.user_id LEFT JOIN db_users_grupy AS g ON un.grupa_id = g.grupa_id WHERE u.user_id = " + ParBaza.UserID.ToString();
                            col2 = FunBaza.ExecuteSelectStr(kom, "(brak bezp.przełożonego 2)");
                            if (col2 == "") {
                                col2 = "(brak bezp.przełożonego 2)";
                            }
                        }
                        if (col2 == "[Bezpośredni przełożony 3]") {
                            kom = "SELECT COALESCE(g.nazwa,'') + ' / ' +  un.nazwa + ' (bezp.przełożony 3)' as user_nazwa FROM db_users AS u LEFT JOIN db_users AS un ON u.user_id_nad3 = un.user_id LEFT JOIN db_users_grupy AS g ON un.grupa_id = g.grupa_id WHERE u.user_id = " + ParBaza.UserID.ToString();
                            col2 = FunBaza.ExecuteSelectStr(kom, "(brak bezp.przełożonego 3)");
                            if (col2 == "") {
                                col2 = "(brak bezp.przełożonego 3)";
                            }
                        }
                    }
                    else {
                        // For saved rows only codes -2 and -3 get a role suffix; -4, -5 and the
                        // others keep the name as read.
                        int user_grupa_id = System.Convert.ToInt32(rcd["user_grupa_id"]);
                        if (user_grupa_id == -2) {
                            col2 = col2 + " (bezp.przełozony)";
                        }
                        if (user_grupa_id == -3) {
                            col2 = col2 + " (kontroler)";
                        }
                    }
                    string col3 = rcd["akceptacja"].ToString();
                    // A carriage return puts the acceptance text under the name in the same cell,
                    // and the AutoResizeRow call below recalculates the row height for that
                    // content.
                    col2 = col2 + "\r" + col3;
                    // The order of values (lp, obieg_lp, etap_lp, user_id, grupa_id, name with
                    // text, answer) must match the column order of gridAkcept.
                    string[] par = new string[]{col0.ToString(), col4, col5, user_id.ToString(), grupa_id.ToString(), col2, colT};
                    gridAkcept.Rows.Add((object[])par);
                    // Every cell is greyed and locked, so gridAkcept only displays decisions;
                    // answers are edited in gridPola.
                    for (int c = 0; c < gridAkcept.Columns.Count; c++) {
                        gridAkcept.Rows[gridAkcept.Rows.Count - 1].Cells[c].Style.BackColor = System.Drawing.Color.WhiteSmoke;
                        gridAkcept.Rows[gridAkcept.Rows.Count - 1].Cells[c].ReadOnly = true;
                    }
                    gridAkcept.AutoResizeRow(gridAkcept.Rows.Count - 1, System.Windows.Forms.DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
                }
                rcd.Close();
                rcd.Dispose();
            }
        }
        /// <summary>
        /// The steps must run in this order. Delete, then copy from the template, then fill the
        /// user_id 0 placeholders, because the UPDATEs only target rows the INSERT has just
        /// created. Any exception is reported with the failing SQL and gives false.
        /// </summary>
        private bool DokumentDecyzjeWpisz(bool par_dalej, long par_forid, int par_wersja, int par_dokid, System.Data.OleDb.OleDbConnection par_con, System.Data.OleDb.OleDbTransaction par_trans) {
            if (!par_dalej) {
                return par_dalej;
            }
            string kom = "";
            try {
                // Removing the form's old rows first lets the method run again for the same for_id
                // without duplicating decisions.
                kom = "DELETE FROM for_dokumenty_decyzje WHERE for_id = " + par_forid.ToString();
                FunBaza.ExecuteNonQueryInTrans(kom, par_con, par_trans);
                // The LEFT JOIN keeps decisions that have no matching step: they get user_id 0 and
                // group -1, so the next statement assigns them to the current user. For example, a
                // decision at etap_lp 0 with no stage-0 step becomes an issuer row.
                kom = "INSERT INTO for_dokumenty_decyzje (for_id, dok_wersja, lp, etap_lp, akceptacja, user_id, user_grupa_id) SELECT @for_id, @dok_wersja, lp, d.etap_lp, d.akceptacja, COALESCE(o.user_id,0), COALESCE(o.user_grupa_id,-1) FROM slo_dokumenty_decyzje as d LEFT JOIN slo_dokumenty_obieg as o ON d.dok_id = o.dok_id And d.etap_lp = o.etap_lp WHERE d.dok_id = " + par_dokid.ToString();
                kom = kom.Replace("@for_id", par_forid.ToString());
                kom = kom.Replace("@dok_wersja", par_wersja.ToString());
                FunBaza.ExecuteNonQueryInTrans(kom, par_con, par_trans);
                // Code -1 rows that are still unbound are given to the current user.
                kom = "UPDATE for_dokumenty_decyzje SET user_id = @user_id WHERE for_id = " + par_forid.ToString() + " And user_id = 0  And user_grupa_id = -1 ";
                            kom = kom.Replace("@user_id", ParBaza.UserID.ToString());
                FunBaza.ExecuteNonQueryInTrans(kom, par_con, par_trans);
                kom = "UPDATE for_dokumenty_decyzje SET user_id = @user_id WHERE for_id = " + par_forid.ToString() + " And user_id = 0  And user_grupa_id = -2 ";
                // When ParBaza.PoleWImieniu is set, the superior ids come from ParDok instead of
                // ParBaza. The same choice repeats below for codes -3, -4 and -5.
                if (ParBaza.PoleWImieniu) {
                    kom = kom.Replace("@user_id", ParDok.UserIDNad.ToString());
                }
                else {
                    kom = kom.Replace("@user_id", ParBaza.UserIDNad.ToString());
                }
                FunBaza.ExecuteNonQueryInTrans(kom, par_con, par_trans);
                kom = "UPDATE for_dokumenty_decyzje SET user_id = @user_id WHERE for_id = " + par_forid.ToString() + " And user_id = 0  And user_grupa_id = -3 ";
                if (ParBaza.PoleWImieniu) {
                    kom = kom.Replace("@user_id", ParDok.UserIDKon.ToString());
                }
                else {
                    kom = kom.Replace("@user_id", ParBaza.UserIDKon.ToString());
                }
                FunBaza.ExecuteNonQueryInTrans(kom, par_con, par_trans);
                kom = "UPDATE for_dokumenty_decyzje SET user_id = @user_id WHERE for_id = " + par_forid.ToString() + " And user_id = 0  And user_grupa_id = -4 ";
                if (ParBaza.PoleWImieniu) {
                    kom = kom.Replace("@user_id", ParDok.UserIDNad2.ToString());
                }
                else {
                    kom = kom.Replace("@user_id", ParBaza.UserIDNad2.ToString());
                }
                FunBaza.ExecuteNonQueryInTrans(kom, par_con, par_trans);
                kom = "UPDATE for_dokumenty_decyzje SET user_id = @user_id WHERE for_id = " + par_forid.ToString() + " And user_id = 0  And user_grupa_id = -5 ";
                if (ParBaza.PoleWImieniu) {
                    kom = kom.Replace("@user_id", ParDok.UserIDNad3.ToString());
                }
                else {
                    kom = kom.Replace("@user_id", ParBaza.UserIDNad3.ToString());
                }
                FunBaza.ExecuteNonQueryInTrans(kom, par_con, par_trans);
                return true;
            }
            catch (System.Exception ex) {
                FunSys.ErrorHandler(ex, "Błąd zapisu decyzji dokumentu", kom);
                return false;
            }
        }
        /// <summary>
        /// Only gridPola rows tagged "decyzja" that have a colParLp value are written; colParLp
        /// must equal the lp of the matching for_dokumenty_decyzje row. Each one gets its answer
        /// and par_obieg, which records the step that answered. That is what DokumentDecyzjeOdczyt
        /// and DokumentDecyzjeTak later read.
        /// </summary>
        private bool DokumentDecyzjeUpdate(bool par_dalej, long par_forid, int par_wersja, int par_obieg, System.Data.OleDb.OleDbConnection par_con, System.Data.OleDb.OleDbTransaction par_trans) {
            if (!par_dalej) {
                return par_dalej;
            }
            int lp = 0;
            string wartosc = "";
            string kom = "";
            try {
                foreach (System.Windows.Forms.DataGridViewRow row in gridPola.Rows) {
                    if ((row.Cells["colParLp"].Value != null) && (row.Tag.ToString() == "decyzja")) {
                        lp = System.Convert.ToInt32(row.Cells["colParLp"].Value);
                        // FunBaza.ToByte turns the cell value into the literal that is put in
                        // place of @wartosc.
                        wartosc = FunBaza.ToByte(row.Cells["colParWartosc"].Value);
                        kom = "UPDATE for_dokumenty_decyzje SET tak = @wartosc, obieg_lp = @obieg_lp WHERE for_id = " + par_forid.ToString() + " And lp = " + lp.ToString();
                        kom = kom.Replace("@wartosc", wartosc);
                        kom = kom.Replace("@obieg_lp", par_obieg.ToString());
                        FunBaza.ExecuteNonQueryInTrans(kom, par_con, par_trans);
                    }
                }
                return true;
            }
            catch (System.Exception ex) {
                FunSys.ErrorHandler(ex, "Błąd zapisu pól decyzji dokumentu", kom);
                return false;
            }
        }
        /// <summary>
        /// Returns false if any row with obieg_lp up to par_obieg has a tak that does not print as
        /// "True" (a NULL tak counts as not yes); otherwise it returns true, including when no rows
        /// match. Example: rows (step 1, True) and (step 2, False) give true for par_obieg 1 and
        /// false for 2. Rows with a NULL obieg_lp fail the &lt;= test and are ignored.
        /// </summary>
        private bool DokumentDecyzjeTak(long par_forid, int par_obieg) {
            bool tak = true;
            string kom = "";
            // When par_forid is not above zero no query text is built; then the result is true
            // whenever the reader comes back null.
            if (par_forid > 0L) {
                kom = "SELECT tak FROM for_dokumenty_decyzje WHERE for_id = " + par_forid.ToString() + " And obieg_lp <= " + par_obieg.ToString();
            }
            System.Data.OleDb.OleDbDataReader rcd = FunBaza.ExecuteReader(kom);
            if (rcd != null) {
                while (rcd.Read()) {
                    string col0 = rcd["tak"].ToString();
                    if (col0 != "True") {
                        tak = false;
                    }
                }
                rcd.Close();
                rcd.Dispose();
            }
            return tak;
        }
        /// <summary>
        /// Rebuilds lstPliki from the stored attachments and clears the preview. blok_podglad is
        /// held true while the list is refilled and reset before the first item is selected.
        /// </summary>
        private void DokumentPlikiOdczyt(long par_forid, int par_wersja) {
            blok_podglad = true;
            pboxPodglad.Image = null;
            pboxPodglad.Tag = "";
            txtSkanNazwa.Text = "";
            // The inner join with db_users lists only files whose user_id exists in db_users.
            string kom = "SELECT p.plik_id, p.for_id, p.lp, p.nazwa, p.typ, p.obieg_lp, p.data, p.user_id, u.symbol FROM for_dokumenty_pliki as p JOIN db_users as u ON p.user_id = u.user_id WHERE p.for_id = " + par_forid.ToString() + " ORDER BY p.lp";
            lstPliki.Items.Clear();
            System.Data.OleDb.OleDbDataReader rcd = FunBaza.ExecuteReader(kom);
            if (rcd != null) {
                while (rcd.Read()) {
                    long col0 = System.Convert.ToInt64(rcd["plik_id"]);
                    int user_id = System.Convert.ToInt32(rcd["user_id"]);
                    string symbol = rcd["symbol"].ToString();
                    string col1 = rcd["nazwa"].ToString();
                    string col2 = rcd["typ"].ToString();
                    System.DateTime col3 = System.Convert.ToDateTime(rcd["data"]);
                    // DokumentPlikiZapisz reads these sub-items by position, so their order must
                    // stay: [1] symbol with the user id in its Tag, [2] date, [3] plik_id, [4]
                    // name plus type. An empty item Tag marks a stored, unchanged file.
                    System.Windows.Forms.ListViewItem dok1 = new System.Windows.Forms.ListViewItem();
                    dok1.Text = col1;
                    dok1.Tag = "";
                    dok1.SubItems.Add(symbol);
                    dok1.SubItems[1].Tag = user_id;
                    dok1.SubItems.Add(col3.ToShortDateString());
                    dok1.SubItems.Add(col0.ToString());
                    // For stored files this slot holds name plus type; for new items the save
                    // method treats the same slot as the source path and takes the extension from
                    // it.
                    dok1.SubItems.Add(col1 + col2);
                    col2 = col2.ToLower();
                    // The lower-cased type picks the icon index from the lista16 and lista32 image
                    // lists.
                    int indeks = FunSys.IkonyIndeks(lista16, lista32, col2);
                    dok1.ImageIndex = indeks;
                    lstPliki.Items.Add(dok1);
                }
                rcd.Close();
                rcd.Dispose();
            }
            blok_podglad = false;
            // The first file is selected only when tab 1 is showing and the list is not empty.
            if (tabFORMS.SelectedIndex == 1 && lstPliki.Items.Count > 0) {
                lstPliki.Items[0].Selected = true;
            }
        }
        /// <summary>
        /// Each list item is handled by its Tag: "N" new, "E" renamed or moved, "X" removed; other
        /// tags are skipped. lp is the item's current list position, so the list order is what gets
        /// stored. The method stops with false at the first failure, and items already written stay
        /// written.
        /// </summary>
        private bool DokumentPlikiZapisz(bool par_dalej, long par_forid, int par_wersja, int par_obieg) {
            if (!par_dalej) {
                return par_dalej;
            }
            string kom = "";
            bool blok = true;
            try {
                foreach (System.Windows.Forms.ListViewItem item in lstPliki.Items) {
                    int lp = item.Index;
                    string nazwa = item.Text;
                    string user_ids = item.SubItems[1].Tag.ToString();
                    string lokalizacja = item.SubItems[4].Text;
                    // The extension keeps its dot; for example, a path ending in scan.pdf gives
                    // ".pdf".
                    string typ = System.IO.Path.GetExtension(lokalizacja);
                    // Every item needs a numeric SubItems[3], new ones included; text that does
                    // not convert throws and the catch returns false.
                    long plik_id = System.Convert.ToInt64(item.SubItems[3].Text);
                    if (item.Tag.ToString() == "N") {
                        if (System.IO.File.Exists(lokalizacja)) {
                            // Single quotes in the name and type are doubled to fit the quoted
                            // '@nazwa' and '@typ'. @nowe_id is left in the text and handed, with a
                            // max(plik_id) query, to ExecuteInsertAutoIdLongInTrans, whose return
                            // value becomes plik_id.
                            kom = "INSERT INTO for_dokumenty_pliki (plik_id, for_id, lp, dok_wersja, obieg_lp, nazwa, typ, user_id, data)  VALUES (@nowe_id, @for_id, @lp, @wersja, @obieg, '@nazwa', '@typ', @user_id, GETDATE()) ";
                            kom = kom.Replace("@for_id", par_forid.ToString());
                            kom = kom.Replace("@obieg", par_obieg.ToString());
                            kom = kom.Replace("@wersja", par_wersja.ToString());
                            kom = kom.Replace("@lp", lp.ToString());
                            kom = kom.Replace("@nazwa", nazwa.Replace("'", "''"));
                            kom = kom.Replace("@typ", typ.Replace("'", "''"));
                            kom = kom.Replace("@user_id", user_ids.ToString());
                            System.Data.OleDb.OleDbConnection con = null;
                            System.Data.OleDb.OleDbTransaction trans = null;
                            FunBaza.TransBegin(ref con, ref trans);
                            plik_id = FunBaza.ExecuteInsertAutoIdLongInTrans(kom, "SELECT max(plik_id) FROM for_dokumenty_pliki ", con, trans);
                            // The insert is committed on its own connection before the file
                            // content is uploaded, so the row exists for the separate UPDATE run
                            // by PlikToDatabase.
                            trans.Commit();
                            con.Close();
                            con.Dispose();
                            trans.Dispose();
                            if (plik_id > 0) {
                                kom = "UPDATE for_dokumenty_pliki SET obraz = @img WHERE plik_id = " + plik_id.ToString();
                                // If the upload fails, the new row is deleted so no record is left
                                // without content. The item keeps Tag "N", so the next save tries
                                // it again.
                                if (FunBaza.PlikToDatabase(kom, lokalizacja)) {
                                    item.Tag = "";
                                }
                                else {
                                    kom = "DELETE FROM for_dokumenty_pliki WHERE plik_id = " + plik_id.ToString();
                                    FunBaza.ExecuteNonQuery(kom);
                                }
                            }
                            else {
                                // A plik_id of 0 or less means the insert gave no id, and saving
                                // stops.
                                return false;
                            }
                        }
                        else {
                            // The default button is No, which aborts the save. Yes clears the Tag,
                            // so the item stays in the list but is never written.
                            if (System.Windows.Forms.MessageBox.Show(null, "Brak źródła załączonego pliku lub dostępu do pliku: " + lokalizacja + ". Plik nie może zostać skopiowany i dołączony do dokumentu. Zapisać dokument bez załączonego pliku?", "Błąd kopiowania pliku", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) {
                                return false;
                            }
                            item.Tag = "";
                        }
                    }
                    else if (item.Tag.ToString() == "E") {
                        // Only the position and display name change; the stored content and type
                        // are untouched.
                        kom = "UPDATE for_dokumenty_pliki SET lp = @lp, nazwa = '@nazwa' WHERE plik_id = " + plik_id.ToString();
                        kom = kom.Replace("@lp", lp.ToString());
                        kom = kom.Replace("@nazwa", nazwa.Replace("'", "''"));
                        if (FunBaza.ExecuteNonQuery(kom)) {
                            item.Tag = "";
                        }
                        else {
                            return false;
                        }
                    }
                    else if (item.Tag.ToString() == "X") {
                        // The item's Tag stays "X" after the delete, so it is still listed until
                        // the list is reloaded.
                        kom = "DELETE from for_dokumenty_pliki WHERE plik_id = " + plik_id.ToString();
                        kom = kom.Replace("@plik_id", plik_id.ToString());
                        if (!FunBaza.ExecuteNonQuery(kom)) {
                            return false;
                        }
                    }
                }
                return blok;
            }
            catch (System.Exception ex) {
                FunSys.ErrorHandler(ex, "Błąd zapisu załączników dokumentu.", kom);
                return false;
            }
        }
        /// <summary>
        /// Clicking a header sorts by that column; rej_numer sorts by rej_order instead. The column
        /// test is a substring search on komORDER.
        /// </summary>
        private void gridFORMS_ColumnHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e) {
            string col = gridFORMS.Columns[e.ColumnIndex].Name;
            if (col == "rej_numer") {
                col = "rej_order";
            }
            // Sorting goes ascending when the current order is already descending or does not name
            // this column, and descending otherwise. For example, " ORDER BY data" clicked on data
            // becomes " ORDER BY data DESC", and a further click goes back to ascending.
            if (komORDER.IndexOf("DESC") > 0 | komORDER.IndexOf(col) < 0) {
                komORDER = " ORDER BY " + col;
            }
            else {
                komORDER = " ORDER BY " + col + " DESC";
            }
            // The list is reloaded so the new komORDER takes effect.
            KartotekaOdswiez(0L, false);
        }
        private void gridAkcept_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            // While blok_start is true, value changes do not enable butZastosuj, so only changes
            // made after that point enable it.
            if (!blok_start) {
                butZastosuj.Enabled = true;
            }
        }
        private void gridPola_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            if (!blok_start) {
                butZastosuj.Enabled = true;
            }
        }
    }
}
