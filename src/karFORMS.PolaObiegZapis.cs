/*
 * Saves a document's template, fields, "on behalf of" user and circulation steps, with every
 * statement running on the connection and transaction the caller passes in, so committing or
 * rolling back is left to the caller. Each step takes par_dalej and returns it at once when it is
 * false, so the caller can chain the steps and skip the rest after a failure. Most steps catch
 * exceptions, report them through FunSys.ErrorHandler with the last SQL text, and return false.
 * DokumentObiegWpisz builds the step rows, DokumentObiegGrupuj merges adjacent duplicate steps and
 * renumbers the rest, and DokumentObiegZapis records the handover. LiczbaLubNull and FormatujDate
 * turn grid text into integer-or-NULL values and dates in yyyy-MM-dd form.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using DMSForms.Properties;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DMSForms
{
    public partial class karFORMS : Form
    {
        //
        // USTAW SZABLON DRUKU DLA DOKUMENTU PO ZAPISIE
        //
        private bool DokumentSzablonDrukWpisz(bool par_dalej, long par_forid, string par_szablon, 
            OleDbConnection par_con, OleDbTransaction par_trans)
        {
            string sql = "";
            // An earlier failure returns false here with no database work; on success par_dalej is
            // true, so the method returns true.
            if (!par_dalej) { return par_dalej; }
            //
            if (par_szablon.Length > 0)
            {
                // An empty template leaves the stored dok_szablon unchanged rather than clearing
                // it. OleDb binds the ? marker by position, so the parameter's name has no effect.
                sql = "UPDATE for_dokumenty SET dok_szablon = ? WHERE for_id = " + par_forid.ToString();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = par_con;
                cmd.Transaction = par_trans;
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@dok_szablon", par_szablon);
                // There is no try/catch here, so a database error is thrown to the caller instead
                // of being turned into false.
                cmd.ExecuteNonQuery();
            }
            return par_dalej;
        }
        //
        // ZAPISZ POLA I WARTOSCI DOKUMENTU
        //
        private bool DokumentPolaWpisz(bool par_dalej, long par_forid, int par_wersja, int par_dokid,
            DataGridView grid, OleDbConnection par_con, OleDbTransaction par_trans)
        {
            //
            if (!par_dalej) { return par_dalej; }

            string par_nazwa = "";
            string par_typ = "";
            string par_lista = "";
            string par_wartosc = "";
            string par_wymagane = "";
            string par_edycja = "";
            string par_kol = "";
            int par_lp = 0;
            // All stored field rows of the document are deleted and then inserted again from the
            // grid, so the table ends up matching the grid, numbered from 1.
            string sql = "DELETE FROM for_dokumenty_pola WHERE for_id = " + par_forid.ToString();
            //
            try
            {
                FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                //
                foreach (DataGridViewRow row in grid.Rows)
                {
                    // Only rows tagged "pole" are saved. A row whose Tag is null throws here, and
                    // the catch below turns that into false.
                    if (row.Tag.ToString() == "pole")
                    {
                        //
                        // WARTOSCI
                        //
                        par_nazwa = row.Cells["colParNazwa"].Value.ToString();
                        //
                        if (row.Cells["colParTyp"].Value == null) { row.Cells["colParTyp"].Value = "User[255]"; }
                        // A missing type defaults to "User[255]". The default is written back into
                        // the grid cell, so the grid shows it after saving.
                        par_typ = row.Cells["colParTyp"].Value.ToString();
                        //
                        if (row.Cells["colParLista"].Value == null) { row.Cells["colParLista"].Value = ""; }
                        par_lista = row.Cells["colParLista"].Value.ToString();
                        //
                        par_nazwa = par_nazwa.Replace("'", " ");
                        //
                        par_wymagane = FunBaza.ToByte(row.Cells["colParWymagane"].Value);
                        par_edycja = row.Cells["colParEtapEdycja"].Value.ToString();
                        par_kol = FunBaza.ToIntNull(row.Cells["colParKolumna"].Value);
                        //
                        if (row.Cells["colParWartosc"].Value == null) { row.Cells["colParWartosc"].Value = ""; }
                        par_wartosc = row.Cells["colParWartosc"].Value.ToString();
                        //
                        if (par_typ == "Tak/Nie")
                        {
                            // Only the exact text "True" becomes "Tak". Every other value,
                            // including the empty default, is stored as "Nie".
                            if(par_wartosc == "True") { par_wartosc = "Tak"; } else { par_wartosc = "Nie"; }
                        }
                        else if (par_typ == "Data")
                        {
                            // An empty date passes through FormatujDate unchanged: no parse
                            // succeeds and it has no dash at index 2, so "" comes back.
                            par_wartosc = FormatujDate(par_wartosc);
                        }
                        //
                        par_wartosc = par_wartosc.Replace("'", " ");
                        //
                        if (par_nazwa.Length > 0)
                        {
                            // lp counts only rows that are inserted. A row with an empty name is
                            // skipped and uses no number, so lp runs 1..n with no gaps, in grid
                            // order.
                            par_lp++;
                            // The parameters below must be added in exactly this column order,
                            // because OleDb matches ? markers by position.
                            sql = "INSERT INTO for_dokumenty_pola (for_id, dok_wersja, lp, nazwa, typ, lista, wymagane, kolumna, wartosc, etap_edycja ) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                            using (OleDbCommand cmd = new OleDbCommand(sql, par_con, par_trans))
                            {
                                cmd.Parameters.AddWithValue("@for_id", par_forid);
                                cmd.Parameters.AddWithValue("@dok_wersja", par_wersja);
                                cmd.Parameters.AddWithValue("@lp", par_lp);
                                cmd.Parameters.AddWithValue("@nazwa", par_nazwa);
                                cmd.Parameters.AddWithValue("@typ", par_typ);
                                cmd.Parameters.AddWithValue("@lista", par_lista);
                                // Integer columns get an explicit type so that text which does not
                                // parse is sent as DBNull rather than as a string.
                                cmd.Parameters.Add("@wymagane", OleDbType.Integer).Value = LiczbaLubNull(par_wymagane);
                                cmd.Parameters.Add("@kolumna", OleDbType.Integer).Value = LiczbaLubNull(par_kol);
                                cmd.Parameters.AddWithValue("@wartosc", par_wartosc);
                                cmd.Parameters.Add("@etap_edycja", OleDbType.Integer).Value = LiczbaLubNull(par_edycja);
                                cmd.ExecuteNonQuery();
                            }
                        }

                    }
                }
                return true;
            }
            catch (Exception err)
            {
                // sql still holds the DELETE or the last INSERT text (without values), which goes
                // to the error handler as context.
                FunSys.ErrorHandler(err, "Błąd zapisu pól dokumentu", sql); return false;
            }
        }
        //
        // ZAPISZ W IMIENIU
        //
        private bool DokumentWImieniuUpdate(bool par_dalej, long par_forid, int par_wersja, int par_obieg,
            OleDbConnection par_con, OleDbTransaction par_trans)
        {
            string sql = "";
            //
            if (!par_dalej) { return par_dalej; }
            // The on-behalf user is written only while par_obieg is 0 or less. Once circulation
            // has a positive stage, the stored value is left as it is.
            if (par_obieg > 0) { return par_dalej; }
            //
            try
            {
                string userid = FunSys.PodstawNullStr(cmbod.SelectedValue, "null");
                // Choosing yourself clears the field. For example, with UserID 42, a selection of
                // "42" becomes "null", which LiczbaLubNull turns into DBNull.
                if (userid == ParBaza.UserID.ToString()) { userid = "null"; }

                sql = "UPDATE for_dokumenty SET user_id_wim = ? WHERE for_id = " + par_forid.ToString();
                using (OleDbCommand cmd = new OleDbCommand(sql, par_con, par_trans))
                {
                    cmd.Parameters.Add("@user_id_wim", OleDbType.Integer).Value = LiczbaLubNull(userid);
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception err)
            {
                FunSys.ErrorHandler(err, "Błąd zapisu pola W imieniu", sql); return false;
            }
        }
        //
        // ZAPISZ POLA I WARTOSCI DOKUMENTU
        //
        private bool DokumentPolaUpdate(bool par_dalej, long par_forid, int par_wersja, int par_obieg, 
            DataGridView grid, OleDbConnection par_con, OleDbTransaction par_trans)
        {
            //
            if (!par_dalej) { return par_dalej; }

            string par_typ = "";
            string par_wartosc = "";
            string par_decyzja = "";
            int par_lp = 0;
            string sql = ""; 
            //
            try
            {
                // Unlike DokumentPolaWpisz, values are updated in place and matched by lp, so
                // colParLp in the grid must equal the lp stored when the fields were inserted.
                foreach (DataGridViewRow row in grid.Rows)
                {
                    //
                    // POLE
                    //
                    if (row.Tag.ToString() == "pole")
                    {
                        //
                        // Zapisz wartość
                        //
                        par_lp = Convert.ToInt32(row.Cells["colParLp"].Value);
                        //
                        if (row.Cells["colParTyp"].Value == null) { row.Cells["colParTyp"].Value = "User[255]"; }
                        // Same default as in DokumentPolaWpisz, also written back into the grid.
                        par_typ = row.Cells["colParTyp"].Value.ToString();

                        if (row.Cells["colParWartosc"].Value == null) { row.Cells["colParWartosc"].Value = ""; }
                        par_wartosc = row.Cells["colParWartosc"].Value.ToString();

                        if (par_typ == "Tak/Nie")
                        {
                            if (par_wartosc == "True") { par_wartosc = "Tak"; } else { par_wartosc = "Nie"; }
                        }
                        else if (par_typ == "Data" && par_wartosc.Length > 0)
                        {
                            // Only non-empty dates are reformatted. An empty value is stored as
                            // "".
                            par_wartosc = FormatujDate(par_wartosc);
                        }
                        par_wartosc = par_wartosc.Replace("'", " ");

                        // for_id and lp are numeric and are joined into the text. The value itself
                        // is bound as a positional parameter.
                        sql = "UPDATE for_dokumenty_pola SET wartosc = ? WHERE for_id = " + par_forid.ToString() + " And lp = " + par_lp.ToString();
                        using (OleDbCommand cmd = new OleDbCommand(sql, par_con, par_trans))
                        {
                            cmd.Parameters.AddWithValue("@wartosc", par_wartosc);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    //
                    // Zapisz decyzję
                    //
                    if (row.Tag.ToString() == "decyzja")
                    {
                        par_lp = Convert.ToInt32(row.Cells["colParLp"].Value);
                        // The decision value from the grid is converted by FunBaza.ToByte and then
                        // placed directly into the SQL text.
                        par_decyzja = FunBaza.ToByte(row.Cells["colParWartosc"].Value);

                        // @tak and @obieg_lp are not OleDb parameters. They are replaced as text
                        // before the statement runs, and the row records which circulation stage
                        // (par_obieg) gave the decision.
                        sql = "UPDATE for_dokumenty_decyzje SET tak = @tak, obieg_lp = @obieg_lp WHERE for_id = " + par_forid.ToString() + " And lp = " + par_lp.ToString();
                        sql = sql.Replace("@tak", par_decyzja);
                        sql = sql.Replace("@obieg_lp", par_obieg.ToString());
                        FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                    }
                }
                return true;
            }
            catch (Exception err)
            {
                FunSys.ErrorHandler(err, "Błąd zapisu pól dokumentu", sql); return false;
            }
        }
        //
        // WARTOŚĆ LICZBOWA LUB NULL
        //
        private static object LiczbaLubNull(string par_tekst)
        {
            // Trims the text and parses it as an invariant-culture integer. For example, " 12 "
            // gives 12 and "-3" gives -3, while null, "", "null", "1.5" or a value beyond Int32
            // range gives DBNull.Value.
            int liczba;
            if (par_tekst != null && int.TryParse(par_tekst.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out liczba))
            {
                return liczba;
            }
            return DBNull.Value;
        }
        //
        // FORMATUJ DATĘ
        //
        private string FormatujDate(string par_data)
        {
            // Returns yyyy-MM-dd when a parse succeeds. If no parse works, it returns the
            // (possibly shortened) text, with dots turned into dashes once the exact formats fail.
            string result = par_data;

            string[] dateFormats = { "dd.MM.yyyy", "dd-MM-yyyy", "yyyy.MM.dd", "yyyy-MM-dd" };
            // Only the first 10 characters are used, so a time after a dd.MM.yyyy date is dropped
            // before parsing.
            if (result.Length > 10) { result = result.Substring(0,10); }
            DateTime odate;
            // First tries the four fixed day-first and year-first formats with pl-PL culture.
            if (DateTime.TryParseExact(result, dateFormats, new CultureInfo("pl-PL"), DateTimeStyles.None, out odate))
            {
                // "s" gives yyyy-MM-ddTHH:mm:ss. Since only a date was parsed, the time is
                // midnight and is removed at the end.
                result = odate.ToString("s");
            }
            else
            {
                result = result.Replace(".", "-");
                // This fallback parse uses the machine's current culture, so how an ambiguous text
                // is read depends on that setting.
                if (DateTime.TryParse(result, out odate))
                {
                    result = odate.ToString("s");
                }
                else if (result.IndexOf("-") == 2 & result.Length == 10)
                {
                    result = result.Substring(6) + "-" + result.Substring(3, 2) + "-" + result.Substring(0, 2);
                    if (DateTime.TryParse(result, out odate))
                    {
                        result = odate.ToString("s");
                    }
                }
            }
            // Only a midnight time is removed. Other text is returned as it stands.
            if(result.Contains("T00:00:00")) { result = result.Replace("T00:00:00", ""); }
            return result;
        }
        //
        // ZAPISZ OBIEG DOKUMENTU
        //
        private bool DokumentObiegWpisz(bool par_dalej, long par_forid, int par_wersja, bool par_wstrej, int par_dokid,
            int par_userdo, string par_uwagima, OleDbConnection par_con, OleDbTransaction par_trans)
        {
            string sql = "";
            //
            if (!par_dalej) { return par_dalej; }
            //
            // USUN CALY DOTYCHCZASOWY OBIEG
            //
            try
            {
                // Removes every step except the manual row with lp -1, so a manual step survives a
                // save from the definition.
                sql = "DELETE FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And lp != -1 ";
                FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                //
                // WSTAW OBIEG MANUALNY (W TRYBIE EDYCJI DO EDYTORA)
                //
                if (par_wstrej)
                {
                    sql = "DELETE FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And lp = -1 ";
                    FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                    // The @ names are replaced as text. @user_id_ma must be replaced before
                    // @user_id, because @user_id is a prefix of it and would otherwise break that
                    // name.
                    sql = "INSERT INTO for_dokumenty_obieg (for_id, dok_wersja, lp, etap_lp, user_id, user_id_ma, user_grupa_id, edycja, goto_lp, przekazanie) VALUES (@for_id, @dok_wersja, @lp, @etap_lp, @user_id, @user_id_ma, @user_grupa_id, @edycja, @goto_lp, '@przekazanie')";
                    sql = sql.Replace("@for_id", par_forid.ToString());
                    sql = sql.Replace("@dok_wersja", par_wersja.ToString());
                    // The manual step always gets lp = -1. Any existing lp -1 row is removed just
                    // before, so a re-save keeps a single manual step.
                    sql = sql.Replace("@lp", "-1");
                    sql = sql.Replace("@etap_lp", "null");
                    sql = sql.Replace("@user_id_ma", ParBaza.UserID.ToString());
                    sql = sql.Replace("@user_id", ParBaza.UserID.ToString());
                    sql = sql.Replace("@user_grupa_id", ParBaza.UserGrupa.ToString());
                    sql = sql.Replace("@edycja", "1");
                    sql = sql.Replace("@goto_lp", "null");
                    // The quotes around @przekazanie in the template make this a string literal in
                    // the final SQL.
                    sql = sql.Replace("@przekazanie", "sugerowane");
                    FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                }
                else
                {
                    //
                    // WSTAW OBIEG Z DEFINICJI
                    //
                    sql = "INSERT INTO for_dokumenty_obieg (for_id, dok_wersja, lp, etap_lp, user_id, user_grupa_id, edycja, goto_lp, przekazanie) SELECT @for_id, @dok_wersja, etap_lp, etap_lp, user_id, user_grupa_id, edycja, goto_lp, przekazanie FROM slo_dokumenty_obieg WHERE dok_id = " + par_dokid.ToString();
                    sql = sql.Replace("@for_id", par_forid.ToString());
                    sql = sql.Replace("@dok_wersja", par_wersja.ToString());
                    // Copies every step defined for par_dokid. etap_lp fills both lp and etap_lp,
                    // so the document's step numbers start equal to the definition's stage
                    // numbers.
                    FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                    //
                    // ZASTAP UŻYTKOWNIKA ZASTĘPCZEGO DOKUMENTU
                    //
                    sql = "UPDATE for_dokumenty_obieg SET user_id = @user_id WHERE for_id = " + par_forid.ToString() + " And user_id = 0  And user_grupa_id = -1 ";
                    sql = sql.Replace("@user_id", ParBaza.UserID.ToString());
                    FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                    //
                    // ZASTAP UŻYTKOWNIKA NADZORUJĄCEGO DOKUMENT
                    //
                    sql = "UPDATE for_dokumenty_obieg SET user_id = @user_id WHERE for_id = " + par_forid.ToString() + " And user_id = 0  And user_grupa_id = -2 ";
                    // Groups -2 to -5 take their IDs from ParDok when ParBaza.PoleWImieniu is set,
                    // and from ParBaza otherwise.
                    if (ParBaza.PoleWImieniu)
                    { sql = sql.Replace("@user_id", ParDok.UserIDNad.ToString()); }
                    else
                    { sql = sql.Replace("@user_id", ParBaza.UserIDNad.ToString()); }
                    FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                    //
                    // ZASTAP UŻYTKOWNIKA KONTROLUJĄCEGO DOKUMENT
                    //
                    sql = "UPDATE for_dokumenty_obieg SET user_id = @user_id WHERE for_id = " + par_forid.ToString() + " And user_id = 0  And user_grupa_id = -3 ";
                    if (ParBaza.PoleWImieniu)
                    { sql = sql.Replace("@user_id", ParDok.UserIDKon.ToString()); }
                    else
                    { sql = sql.Replace("@user_id", ParBaza.UserIDKon.ToString()); }
                    FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                    //
                    // ZASTAP UŻYTKOWNIKA WTÓRNEGO NADZORUJĄCEGO
                    //
                    sql = "UPDATE for_dokumenty_obieg SET user_id = @user_id WHERE for_id = " + par_forid.ToString() + " And user_id = 0  And user_grupa_id = -4 ";
                    if (ParBaza.PoleWImieniu)
                    { sql = sql.Replace("@user_id", ParDok.UserIDNad2.ToString()); }
                    else
                    { sql = sql.Replace("@user_id", ParBaza.UserIDNad2.ToString()); }
                    FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                    //
                    // ZASTAP UŻYTKOWNIKA WTÓRNEGO KONTROLUJĄCEGO
                    //
                    sql = "UPDATE for_dokumenty_obieg SET user_id = @user_id WHERE for_id = " + par_forid.ToString() + " And user_id = 0  And user_grupa_id = -5 ";
                    if (ParBaza.PoleWImieniu)
                    { sql = sql.Replace("@user_id", ParDok.UserIDNad3.ToString()); }
                    else
                    { sql = sql.Replace("@user_id", ParBaza.UserIDNad3.ToString()); }
                    FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                    //
                    // ZASTAP ZERA WE WSKAZANIU OBIEGU NA LP ETAPU
                    //
                    sql = "UPDATE for_dokumenty_obieg SET obieg_lp = -1 WHERE for_id = " + par_forid.ToString() + " And user_id = 0";
                    // Any row still at user_id 0 gets obieg_lp -1. This covers other negative
                    // groups and substituted IDs that were themselves 0.
                    FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                }
                return true;
            }
            catch (Exception err)
            {
                FunSys.ErrorHandler(err, "Błąd zapisu pól dokumentu", sql); return false;
            }
        }
        //
        // GRUPUJ OBIEG DOKUMNETU
        //
        private bool DokumentObiegGrupuj(bool par_dalej, long par_forid, int par_wersja,
            OleDbConnection par_con, OleDbTransaction par_trans)
        {
            //
            if (!par_dalej) { return par_dalej; }

            // Parallel lists in which index i describes one merge: the lp of the row to delete,
            // its etap_lp, and the etap_lp that references are moved to.
            System.Collections.Generic.List<int> usu_lp = new System.Collections.Generic.List<int>();
            System.Collections.Generic.List<int> usu_ety = new System.Collections.Generic.List<int>();
            System.Collections.Generic.List<int> ust_ety = new System.Collections.Generic.List<int>();

            string sql = "";
            //
            try
            {
                // Rows are read from the highest lp down, so the "last" values below always belong
                // to the row with the next higher lp.
                sql = "SELECT * FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " ORDER BY lp DESC ";
                OleDbDataReader dr = FunBaza.ExecuteReaderInTrans(sql, par_con, par_trans);
                //
                // PONIŻSZĄ PĘTLĘ WYPEŁNIAMY TYLKO DLATEGO, BY NIE MIEĆ JEDNOCZESNIE OTWARTEGO I CZYTANEGO READERA I USTAWIANEGO NIS PRZEZ KOMENDY. ŁADUJEMY LISTĘ I PÓŹNIEJ SĄ URUCHAMIANE KOMENDY.
                //
                int lastuid_wt = 0;
                int lasteid = 0;
                int lastlp = 0;
                string lastprz = "";
                //
                while (dr.Read())
                {
                    // These casts expect non-null integer columns. A NULL throws, and the catch
                    // returns false.
                    int id = (int)dr["user_id"];
                    int gr_id = (int)dr["user_grupa_id"];
                    int lp = (int)dr["lp"];
                    string przeka = dr["przekazanie"].ToString();
                    // A NULL etap_lp is treated as 0.
                    int ety_lp = 0; if (!dr.IsDBNull(dr.GetOrdinal("etap_lp"))) { ety_lp = (int)dr["etap_lp"]; }
                    //
                    // SPRAWDZAMY CZY ID USERA JEST RÓWNE KOLEJNEMU WIERSZOWI I CZY PRZEKAZANIE TEŻ JEST TAKIE SAMO (KILKA OSÓB Z GRUPY)
                    //
                    if (id > 0 & id == lastuid_wt)
                    {
                        // Two adjacent rows with the same positive user and the same przekazanie
                        // are merged: the higher-lp row is marked for deletion, and its stage is
                        // pointed at the lower row's stage.
                        if (przeka == lastprz)
                        {
                            usu_lp.Add(lastlp);
                            usu_ety.Add(lasteid);
                            ust_ety.Add(ety_lp);
                        }
                    }
                    //
                    // ZAPAMIĘTUJ ID WIERSZA ORAZ ID USERA
                    //
                    lastuid_wt = id;
                    // The current row is remembered whether or not it matched, so only directly
                    // adjacent rows are compared.
                    lasteid = ety_lp;
                    lastlp = lp;
                    lastprz = przeka;
                }
                dr.Close();
                dr.Dispose();
                //
                // USUŃ ZDUBLOWANE WIERSZE I USTAW TE KTÓRE BĘDĄ PO TAKIM WIERSZU
                //
                if (usu_lp.Count > 0)
                {
                    for (int i = 0; i < usu_lp.Count; i++)
                    {
                        // Merges run in the order they were found, moving decisions and steps
                        // before the delete. For example, lp 4, 3, 2 with the same user give 4→3
                        // and then 3→2, so everything ends at stage 2.
                        sql = "UPDATE for_dokumenty_decyzje SET etap_lp = " + ust_ety[i].ToString() + " WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + usu_ety[i].ToString();
                        FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                        //
                        sql = "UPDATE for_dokumenty_obieg SET etap_lp = " + ust_ety[i].ToString() + " WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + usu_ety[i].ToString();
                        FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                        //
                        sql = "DELETE FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And lp = " + usu_lp[i].ToString();
                        FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                    }
                    //
                    // POPRAW NUMERACJĘ
                    //
                    sql = "SELECT * FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " AND lp > 0 ORDER BY lp ";
                    // Renumbering runs only after a merge. It reads the remaining steps with lp >
                    // 0 (so the manual -1 row is excluded) in ascending order.
                    OleDbDataReader dr2 = FunBaza.ExecuteReaderInTrans(sql, par_con, par_trans);
                    System.Collections.Generic.List<int> nrp_lista = new System.Collections.Generic.List<int>();
                    while (dr2.Read()) { nrp_lista.Add((int)dr2["etap_lp"]); }
                    dr2.Close();
                    dr2.Dispose();
                    // nrw is the number each step should have. A step whose etap_lp differs gets
                    // lp and etap_lp set to nrw, and goto_lp targets and decisions follow. For
                    // example, stages 1, 2, 4 become 1, 2, 3, and goto_lp 4 becomes 3.
                    int nrw = 1;
                    foreach (int nrp in nrp_lista)
                    {
                        if (nrp != nrw)
                        {
                            sql = "UPDATE for_dokumenty_obieg SET lp = " + nrw.ToString() + ", etap_lp = " + nrw.ToString() + " WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + nrp.ToString(); 
                            FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                            //
                            sql = "UPDATE for_dokumenty_obieg SET goto_lp = " + nrw.ToString() + " WHERE for_id = " + par_forid.ToString() + " And goto_lp = " + nrp.ToString(); 
                            FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                            //
                            sql = "UPDATE for_dokumenty_decyzje SET etap_lp = " + nrw.ToString() + " WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + nrp.ToString(); 
                            FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                        }
                        nrw++;
                    }
                    //
                    nrw--;
                    // After the loop nrw is one more than the number of steps, and it was
                    // decremented above. Three steps leave nrw at 4, so dok_obieg_max is 3.
                    sql = "UPDATE for_dokumenty  SET dok_obieg_max = " + nrw.ToString() + " WHERE for_id = " + par_forid.ToString();
                    FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                }
                return true;
            }
            catch (Exception err)
            {
                FunSys.ErrorHandler(err, "Błąd zapisu pól dokumentu", sql); return false;
            }
        }
        //
        // ZAPISZ OBIEG DOKUMENTU
        //
        private bool DokumentObiegZapisz(bool par_dalej, long par_forid, int par_wersja, 
            bool par_wstrej, int par_obieg, int par_userod, int par_userma, int par_userdo, string par_uwagima, string par_usernazwado, int par_userza,
            out string par_mail_opcja, OleDbConnection par_con, OleDbTransaction par_trans)
        {
            string sql = "komenda_obiegu";
            // The out value must be set before the early return below. It stays "" unless
            // automatic receipt runs.
            par_mail_opcja = "";
            //
            if (!par_dalej) { return par_dalej; }
            //
            // PRZEKAŻ DOKUMENT
            //
            try
            {
                //
                // W TRYBIE EDYCJI DOKUMENTU WPISZ DANE NA 1 LINII OBIEGU
                //
                if (par_wstrej)
                {
                    // In manual mode the handover is written onto the lp -1 row from
                    // DokumentObiegWpisz: now as data_ma, and the remark passed through
                    // FunSys.SqlText inside quotes.
                    sql = "UPDATE for_dokumenty_obieg SET user_id_do = @user_id_do, data_ma = @data_ma, data_do = @data_do, uwagi_ma = '@uwagi_ma' WHERE for_id = " + par_forid.ToString() + " And lp = -1 ";
                    sql = sql.Replace("@uwagi_ma", FunSys.SqlText(par_uwagima));
                    sql = sql.Replace("@data_ma", "'" + DateTime.Now.ToString("s") + "'");
                    // With a recipient, user_id_do and data_do are set to that user and to now.
                    // Without one, both become NULL.
                    if (par_userdo > 0)
                    {
                        sql = sql.Replace("@user_id_do", par_userdo.ToString());
                        sql = sql.Replace("@data_do", "'" + DateTime.Now.ToString("s") + "'");
                    }
                    else
                    {
                        sql = sql.Replace("@user_id_do", "null");
                        sql = sql.Replace("@data_do", "null");
                    }

                }
                else
                {
                    // Otherwise the statement comes from KomendaObiegZapis, which takes par_obieg
                    // by ref. An empty result is treated as failure below.
                    sql = KomendaObiegZapis("", par_forid, par_wersja, ref par_obieg, par_userod, par_userma, par_userdo, par_uwagima, 0, 
                        par_usernazwado, par_userza, par_con, par_trans);
                }
                //
                // URUCHOM PRZEKAZANIE OBIEGU DOKUMENTU
                //
                if (sql.Length > 0)
                {
                    FunBaza.ExecuteNonQueryInTrans(sql, par_con, par_trans);
                    //
                    // WYŚLIJ DOKUMENT DO CZYTELNIKA BEZ AKCEPTACJI. BEZPOŚREDNIO PO ZAPISIE ZMIENIAMY STATUSY OBIEGU.
                    //
                    if (par_userdo > 0 && ("," + ParBaza.UserDoUserBezAkceptacji + ",").IndexOf("," + par_userdo.ToString() + "b,") >= 0
                        | ParBaza.UserDoUserBezAkceptacji == "wszystkie")
                    {
                        string sqlerr = "";
                        // The receipt is recorded in the same transaction. sql is passed by ref,
                        // and a failure returns false.
                        if (!DokumentObiegZmien(par_forid, par_wersja, "odbior", par_userdo, par_con, par_trans, ref sql, ref sqlerr))
                        { return false; }

                        par_mail_opcja = "odbior";
                    }
                    return true;
                }
                else
                {
                    // An empty handover command returns false without calling the error handler.
                    return false;
                }
            }
            catch (Exception err)
            {
                FunSys.ErrorHandler(err, "Błąd zapisu pól dokumentu", sql); return false;
            }
        }

    }
}
