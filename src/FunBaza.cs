/*
 * Handles all database access over OLE DB, against either a SQL Server Compact file or a SQL
 * Server database. The connection string is built from a definition read through FunReg and is
 * stored in ParBaza.BazaConStr by a successful login. Calls that open their own connection
 * therefore depend on that login. Single-value readers, readers, writers and list fillers share
 * Polaczenie, Wartosc and Polecenie, with positional '?' parameters. The same class creates new
 * databases, upgrades older structures to WersjaBazy and checks the stored version.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Warstwa bazy danych. Polecenia są kompletnym tekstem T-SQL. Funkcje bez transakcji
    /// otwierają własne połączenie (ParBaza.BazaConStr), zgłaszają błąd przez FunSys.ErrorHandler
    /// i zwracają wartość domyślną; funkcje "InTrans" działają na połączeniu i transakcji
    /// wywołującego i przekazują błąd dalej.
    /// </summary>
    static class FunBaza
    {
        /// <summary>
        /// Wersja struktury bazy, którą zna program (tablica db_wersja).
        /// </summary>
        private const int WersjaBazy = 1;

        /// <summary>
        /// Kolumny dodane w kolejnych wersjach struktury: tablica, kolumna, typ.
        /// </summary>
        private static readonly string[,] KolumnyNowe =
        {
            { "db_users", "zmianaprze", "bit NULL" },
            { "db_users", "user_id_nad2", "int NULL" },
            { "db_users", "user_id_nad3", "int NULL" },
        };

        //**********************************************************************
        // Połączenie
        //**********************************************************************
        private static string PolaczenieTekst(string rodzaj, string lokalizacja, string nazwa, string login, string haslo)
        {
            // A type of "sdf" selects the SQL Server Compact provider, with the file path made of
            // lokalizacja and nazwa joined by a backslash. Any other type selects SQLOLEDB, with
            // lokalizacja as server, nazwa as catalog and a SQL login. The values are inserted as
            // they are.
            if (rodzaj == "sdf")
                return "Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source=" + lokalizacja + @"\" + nazwa;
            return "Provider=SQLOLEDB;Data Source=" + lokalizacja + ";Initial Catalog=" + nazwa + ";User ID=" + login + ";Password=" + haslo;
        }

        /// <summary>
        /// Tekst połączenia zapisanego w rejestrach pod nazwą polaczenie; "" gdy go nie ma.
        /// </summary>
        public static string PolaczenieTekst(string polaczenie)
        {
            string rodzaj = "", lokalizacja = "", nazwa = "", login = "", haslo = "";
            // BaseKeyReadLogin fills the five values by reference. If it finds no such definition,
            // the empty string is returned instead of a partial connection string.
            if (!FunReg.BaseKeyReadLogin(polaczenie, ref rodzaj, ref lokalizacja, ref nazwa, ref login, ref haslo))
                return "";
            return PolaczenieTekst(rodzaj, lokalizacja, nazwa, login, haslo);
        }

        private static OleDbConnection Polaczenie()
        {
            // Uses the string stored by LoginSprawdz. The caller owns the open connection and must
            // close or dispose it.
            OleDbConnection con = new OleDbConnection(ParBaza.BazaConStr);
            con.Open();
            return con;
        }

        /// <summary>
        /// Pierwsza kolumna pierwszego wiersza: null gdy brak wiersza, DBNull gdy NULL.
        /// </summary>
        private static object Wartosc(string sql, OleDbConnection con, OleDbTransaction tran)
        {
            using (OleDbCommand cmd = new OleDbCommand(sql, con, tran))
                return cmd.ExecuteScalar();
        }

        /// <summary>
        /// Jak wyżej, na własnym połączeniu, z parametrami "?" podanymi po kolei.
        /// </summary>
        private static object Wartosc(string sql, params object[] parametry)
        {
            // The connection and command are both disposed once the scalar is read, so only the
            // plain value leaves this method.
            using (OleDbConnection con = Polaczenie())
            using (OleDbCommand cmd = Polecenie(sql, con, parametry))
                return cmd.ExecuteScalar();
        }

        /// <summary>
        /// Polecenie z parametrami "?" podanymi po kolei.
        /// </summary>
        private static OleDbCommand Polecenie(string sql, OleDbConnection con, params object[] parametry)
        {
            OleDbCommand cmd = new OleDbCommand(sql, con);
            // OLE DB binds parameters by position, so the names @p0, @p1 only keep them distinct.
            // The order of parametry must match the order of the '?' marks. Null becomes
            // DBNull.Value, so it is sent as SQL NULL.
            for (int i = 0; i < parametry.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i.ToString(), parametry[i] ?? DBNull.Value);
            return cmd;
        }

        //**********************************************************************
        // Odczyt pojedynczych wartości
        //**********************************************************************
        public static string ExecuteSelectStr(string sql, string dflt)
        {
            try
            {
                object w = Wartosc(sql);
                // No row gives dflt. A NULL column, however, gives DBNull, whose text is the empty
                // string, so the caller gets "" rather than dflt.
                return w == null ? dflt : w.ToString();
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odczytu danych", sql);
                return dflt;
            }
        }

        public static string ExecuteSelectStrInTrans(string sql, string dflt, OleDbConnection con, OleDbTransaction tran)
        {
            // Errors are not caught, so the caller that owns the transaction can roll it back.
            object w = Wartosc(sql, con, tran);
            return w == null ? dflt : w.ToString();
        }

        public static int ExecuteSelectInt(string sql, int dfltNull, int dfltError)
        {
            try
            {
                // Separate defaults let callers tell a missing value from a failure. SELECT
                // max(id) on an empty table returns one NULL row and gives dfltNull, while a
                // broken query or non-numeric text gives dfltError.
                return ToIntNull(Wartosc(sql), dfltNull);
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odczytu danych", sql);
                return dfltError;
            }
        }

        public static int ExecuteSelectIntInTrans(string sql, int dflt, OleDbConnection con, OleDbTransaction tran)
        {
            return ToIntNull(Wartosc(sql, con, tran), dflt);
        }

        /// <summary>
        /// Pierwszy wiersz: zwraca kolumnę 0, kolumnę 1 zapisuje w col2.
        /// </summary>
        public static int ExecuteSelectInt2(string sql, int dflt1, int dflt2, ref int col2)
        {
            try
            {
                // Opens a connection and runs the transactional version with no transaction. On
                // error both outputs get their defaults.
                using (OleDbConnection con = Polaczenie())
                    return ExecuteSelectInt2InTrans(sql, dflt1, dflt2, ref col2, con, null);
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odczytu danych", sql);
                col2 = dflt2;
                return dflt1;
            }
        }

        public static int ExecuteSelectInt2InTrans(string sql, int dflt1, int dflt2, ref int col2, OleDbConnection con, OleDbTransaction tran)
        {
            using (OleDbCommand cmd = new OleDbCommand(sql, con, tran))
            using (OleDbDataReader reader = cmd.ExecuteReader())
            {
                // With no row, both outputs get their defaults. Otherwise each column is converted
                // on its own, so a NULL in one does not affect the other. The query must return at
                // least two columns, or reader[1] throws.
                if (!reader.Read())
                {
                    col2 = dflt2;
                    return dflt1;
                }
                col2 = ToIntNull(reader[1], dflt2);
                return ToIntNull(reader[0], dflt1);
            }
        }

        public static bool ExecuteSelectBool(string sql, bool dfltNull, bool dfltError)
        {
            try
            {
                object w = Wartosc(sql);
                if (w == null || w == DBNull.Value)
                    return dfltNull;
                // Convert.ToBoolean accepts a bit column, a number (nonzero is true) or the text
                // True or False. Other text throws and gives dfltError.
                return Convert.ToBoolean(w);
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odczytu danych", sql);
                return dfltError;
            }
        }

        public static DateTime ExecuteSelectDate(string sql, DateTime dflt)
        {
            try
            {
                object w = Wartosc(sql);
                if (w == null || w == DBNull.Value)
                    return dflt;
                // The single default covers no row, NULL and errors alike.
                return Convert.ToDateTime(w);
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odczytu danych", sql);
                return dflt;
            }
        }

        /// <summary>
        /// Czy zapytanie zwraca choć jeden wiersz (zawsze na własnym połączeniu).
        /// </summary>
        public static bool Exists(string sql)
        {
            try
            {
                // ExecuteScalar returns null only when there is no row. A row whose first column
                // is NULL returns DBNull and still counts as existing.
                return Wartosc(sql) != null;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odczytu danych", sql);
                return false;
            }
        }

        //**********************************************************************
        // Czytniki
        //**********************************************************************
        /// <summary>
        /// Czytnik na własnym połączeniu, zamykanym razem z czytnikiem; null przy błędzie.
        /// Parametry "?" podane po kolei.
        /// </summary>
        public static OleDbDataReader ExecuteReader(string sql, params object[] parametry)
        {
            // An empty query returns null without reporting an error, the same result callers get
            // after a failure.
            if (string.IsNullOrEmpty(sql))
                return null;
            OleDbConnection con = null;
            try
            {
                con = Polaczenie();
                OleDbCommand cmd = Polecenie(sql, con, parametry);
                // CloseConnection ties the connection to the reader, so the caller must close the
                // reader to release it. If opening or executing fails, no reader owns the
                // connection, so it is closed here.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                if (con != null)
                    con.Close();
                FunSys.ErrorHandler(ex, "Błąd odczytu danych", sql);
                return null;
            }
        }

        public static OleDbDataReader ExecuteReaderInTrans(string sql, OleDbConnection con, OleDbTransaction tran)
        {
            // The reader runs inside the caller's transaction and leaves the connection open. The
            // caller closes the reader.
            OleDbCommand cmd = new OleDbCommand(sql, con, tran);
            return cmd.ExecuteReader();
        }

        //**********************************************************************
        // Zapis
        //**********************************************************************
        /// <summary>
        /// Wykonanie polecenia; true gdy bez błędu, niezależnie od liczby zmienionych wierszy.
        /// Parametry "?" podane po kolei.
        /// </summary>
        public static bool ExecuteNonQuery(string sql, params object[] parametry)
        {
            try
            {
                // Each call uses its own connection, so several calls are not atomic together. The
                // InTrans functions share one transaction instead.
                using (OleDbConnection con = Polaczenie())
                using (OleDbCommand cmd = Polecenie(sql, con, parametry))
                    cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd zapisu danych", sql);
                return false;
            }
        }

        public static void ExecuteNonQueryInTrans(string sql, OleDbConnection con, OleDbTransaction tran)
        {
            using (OleDbCommand cmd = new OleDbCommand(sql, con, tran))
                cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Dodanie wiersza z nowym identyfikatorem: max z maxSql + 1 podstawione za @nowe_id.
        /// Zwraca nowy identyfikator albo 0 przy błędzie.
        /// </summary>
        public static int ExecuteInsertAutoId(string insertSql, string maxSql)
        {
            try
            {
                // Runs the long version without a transaction and returns its identifier cast to
                // int.
                using (OleDbConnection con = Polaczenie())
                    return (int)ExecuteInsertAutoIdLongInTrans(insertSql, maxSql, con, null);
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd zapisu danych", insertSql);
                return 0;
            }
        }

        public static long ExecuteInsertAutoIdLongInTrans(string insertSql, string maxSql, OleDbConnection con, OleDbTransaction tran)
        {
            object max = Wartosc(maxSql, con, tran);
            // Example: maxSql returning 41 gives 42, and an empty table (NULL) gives 1. Every
            // @nowe_id in insertSql is replaced by the number as text, and both statements share
            // the caller's connection and transaction.
            long nowe_id = (max == null || max == DBNull.Value ? 0 : Convert.ToInt64(max)) + 1;
            ExecuteNonQueryInTrans(insertSql.Replace("@nowe_id", nowe_id.ToString()), con, tran);
            return nowe_id;
        }

        /// <summary>
        /// Nowe połączenie z otwartą transakcją.
        /// </summary>
        public static void TransBegin(ref OleDbConnection con, ref OleDbTransaction tran)
        {
            // The caller must commit or roll back the transaction and close the connection.
            con = Polaczenie();
            tran = con.BeginTransaction();
        }

        //**********************************************************************
        // Konwersje
        //**********************************************************************
        public static int ToIntNull(object wartosc, int dflt)
        {
            if (wartosc == null || wartosc == DBNull.Value)
                return dflt;
            // Convert.ToInt32 accepts numbers and numeric text and throws for other text.
            // Fractions round to the nearest even integer, so 2.5 gives 2.
            return Convert.ToInt32(wartosc);
        }

        /// <summary>
        /// Liczba jako tekst; pusta lub nieliczbowa wartość daje "".
        /// </summary>
        public static string ToIntNull(object wartosc)
        {
            int liczba;
            // Parsing normalises the value: " 7" gives "7", while "12.5", an empty string or
            // DBNull (whose text is empty) give "".
            if (wartosc == null || !int.TryParse(wartosc.ToString(), out liczba))
                return "";
            return liczba.ToString();
        }

        public static bool ToBoolean(object wartosc)
        {
            if (wartosc == null || wartosc == DBNull.Value)
                return false;
            return Convert.ToBoolean(wartosc);
        }

        /// <summary>
        /// Wartość pola wyboru jako "1" albo "0" do tekstu SQL.
        /// </summary>
        public static string ToByte(object wartosc)
        {
            if (wartosc == null || wartosc == DBNull.Value)
                return "0";
            string tekst = wartosc.ToString();
            // Only the exact texts "True" and "1" give "1". A bool true prints as "True", while
            // "true" or "-1" give "0".
            return (tekst == "True" || tekst == "1") ? "1" : "0";
        }

        //**********************************************************************
        // Listy wyboru
        //**********************************************************************
        /// <summary>
        /// Lista z zapytania: kolumna 0 wartość, 1 tekst, 2 (jeśli jest) wartość dodatkowa. Gdy
        /// textBrak nie jest pusty, pierwszą pozycją jest (valueBrak, textBrak).
        /// </summary>
        public static void ComboBoxPopulate(ComboBox cmb, string sql, string textBrak, string valueBrak)
        {
            List<CmbItmNumVal> lista = new List<CmbItmNumVal>();
            // valueBrak must be number text, since it is converted to long. Column 0 of every row
            // must convert to long as well; a NULL there throws.
            if (textBrak.Length > 0)
                lista.Add(new CmbItmNumVal(Convert.ToInt64(valueBrak), textBrak, ""));
            // When the query fails, the list keeps only the optional blank item.
            OleDbDataReader reader = ExecuteReader(sql);
            if (reader != null)
            {
                while (reader.Read())
                    lista.Add(new CmbItmNumVal(Convert.ToInt64(reader[0]), reader[1].ToString(), reader.FieldCount > 2 ? reader[2].ToString() : ""));
                reader.Close();
            }
            // The old binding is removed first, because Items cannot be cleared while a DataSource
            // is set.
            cmb.DataSource = null;
            cmb.Items.Clear();
            // Until ValueMember is set, SelectedValue is the item itself; callers recognise that
            // state by the type name.
            cmb.DataSource = lista;
            cmb.DisplayMember = "Text";
            cmb.ValueMember = "Value";
        }

        /// <summary>
        /// Wybór pozycji o podanej wartości; bez dopasowania nic nie jest wybrane.
        /// </summary>
        public static void ComboBoxSetValue(ComboBox cmb, string wartosc)
        {
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                CmbItmNumVal itm = cmb.Items[i] as CmbItmNumVal;
                // Matching compares the number's text, so "7" matches 7 but "07" does not. Items
                // bound through DataSource are visible here through Items.
                if (itm != null && itm.Value.ToString() == wartosc)
                {
                    cmb.SelectedIndex = i;
                    return;
                }
            }
            cmb.SelectedIndex = -1;
        }

        /// <summary>
        /// Zapisane filtry widoku zalogowanego użytkownika, jako "#nazwa" z poleceniem SQL.
        /// </summary>
        public static void ComboFiltrPopulate(ToolStripComboBox cmb, string rodzaj)
        {
            // Items are appended without clearing, and only the logged-in user's filters for the
            // given view are read. Each item's Value holds the stored SQL text.
            try
            {
                using (OleDbConnection con = Polaczenie())
                using (OleDbCommand cmd = Polecenie("SELECT nazwa, komenda FROM db_filtry WHERE user_id = ? And widok = ? ORDER BY nazwa", con, ParBaza.UserID, rodzaj))
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        cmb.Items.Add(new CmbItmStr(reader["komenda"].ToString(), "#" + reader["nazwa"].ToString()));
                }
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odczytu filtrów", rodzaj);
            }
        }

        /// <summary>
        /// Lista z zaznaczaniem: kolumna 0 wartość, 1 tekst; pierwsza pozycja textBrak gdy nie
        /// jest pusty.
        /// </summary>
        public static void CheckListBoxPopulate(CheckedListBox lst, string sql, string textBrak)
        {
            lst.Items.Clear();
            // The blank item has the value "0".
            if (textBrak.Length > 0)
                lst.Items.Add(new CmbItmStr("0", textBrak));
            OleDbDataReader reader = ExecuteReader(sql);
            // When the query fails, only the blank item remains.
            if (reader == null)
                return;
            while (reader.Read())
                lst.Items.Add(new CmbItmStr(reader[0].ToString(), reader[1].ToString()));
            reader.Close();
        }

        /// <summary>
        /// Zaznacza pozycje, których wartości są na liście "3,12".
        /// </summary>
        public static void CheckListBoxSetCheckedValue(CheckedListBox lst, string lista)
        {
            // Commas around the list and around each value make only whole entries match: in
            // ",3,12," the value 2 finds no ",2,". Spaces break matching, as in "3, 12", and every
            // item must be a CmbItmStr.
            lista = "," + lista + ",";
            for (int i = 0; i < lst.Items.Count; i++)
                lst.SetItemChecked(i, lista.IndexOf("," + ((CmbItmStr)lst.Items[i]).Value + ",") >= 0);
        }

        /// <summary>
        /// Wartości zaznaczonych pozycji jako "3,12".
        /// </summary>
        public static string CheckListBoxGetCheckedValue(CheckedListBox lst)
        {
            List<string> wynik = new List<string>();
            // Values follow the order of the list, not the order of checking. With nothing
            // checked, the result is "".
            foreach (object itm in lst.CheckedItems)
                wynik.Add(((CmbItmStr)itm).Value);
            return string.Join(",", wynik);
        }

        /// <summary>
        /// Kolumna 0 wszystkich wierszy; przed nimi first, gdy nie jest pusty.
        /// </summary>
        public static string[] TabFromSql(string sql, string first)
        {
            List<string> wynik = new List<string>();
            if (first.Length > 0)
                wynik.Add(first);
            // When the query fails, only first (if given) is returned.
            OleDbDataReader reader = ExecuteReader(sql);
            if (reader != null)
            {
                while (reader.Read())
                    wynik.Add(reader[0].ToString());
                reader.Close();
            }
            return wynik.ToArray();
        }

        //**********************************************************************
        // Pliki i parametry
        //**********************************************************************
        /// <summary>
        /// Dane binarne pierwszej kolumny zapytania jako strumień w pozycji 0; null gdy ich brak.
        /// </summary>
        private static Stream Obraz(string sql, object id)
        {
            // id is the only '?' parameter. A missing row, NULL or a non-binary value gives null.
            // Errors are not caught here.
            byte[] dane = Wartosc(sql, id) as byte[];
            return dane == null ? null : new MemoryStream(dane);
        }

        /// <summary>
        /// Zawartość załącznika dokumentu; null gdy jej nie ma.
        /// </summary>
        public static Stream DokPlikFromDatabase(long plik_id)
        {
            return Obraz("SELECT obraz FROM for_dokumenty_pliki WHERE plik_id = ?", plik_id);
        }

        /// <summary>
        /// Zapis strumienia do pliku; strumień zostaje zamknięty.
        /// </summary>
        public static void StreamToFile(string plik, Stream strumien)
        {
            // File.Create overwrites an existing file, and copying starts at the stream's current
            // position. The stream is closed only after a successful copy, so a failure leaves it
            // open.
            using (FileStream fs = File.Create(plik))
                strumien.CopyTo(fs);
            strumien.Close();
        }

        /// <summary>
        /// Zapis zawartości pliku w miejsce parametru @img polecenia.
        /// </summary>
        public static bool PlikToDatabase(string sql, string plik)
        {
            try
            {
                // Every @img becomes '?', and the whole file is read into memory as the only
                // parameter. The text must therefore contain @img once and no other '?' mark.
                using (OleDbConnection con = Polaczenie())
                using (OleDbCommand cmd = Polecenie(sql.Replace("@img", "?"), con, File.ReadAllBytes(plik)))
                    cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd zapisu pliku do bazy", plik);
                return false;
            }
        }

        /// <summary>
        /// Parametr bazy; brakujący jest zapisywany z opisem i wartością domyślną.
        /// </summary>
        public static string ParametrRejOdczyt(string nazwa, string sekcja, string opis, string dflt)
        {
            try
            {
                using (OleDbConnection con = Polaczenie())
                {
                    object w;
                    // A stored NULL returns DBNull, whose text is "", without inserting anything.
                    // Only a missing row is inserted, on the same connection, and dflt is returned
                    // even if that insert fails.
                    using (OleDbCommand cmd = Polecenie("SELECT wartosc FROM db_parametry WHERE nazwa = ?", con, nazwa))
                        w = cmd.ExecuteScalar();
                    if (w != null)
                        return w.ToString();
                    using (OleDbCommand cmd = Polecenie("INSERT INTO db_parametry (nazwa, sekcja, opis, wartosc) VALUES (?, ?, ?, ?)", con, nazwa, sekcja, opis, dflt))
                        cmd.ExecuteNonQuery();
                    return dflt;
                }
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odczytu parametru", nazwa);
                return dflt;
            }
        }

        /// <summary>
        /// Obraz zapisany w parametrze bazy; null gdy go nie ma.
        /// </summary>
        public static Stream ParametrImageOdczyt(string nazwa)
        {
            try
            {
                // Obraz lets errors through, so they are reported here.
                return Obraz("SELECT obraz FROM db_parametry WHERE nazwa = ?", nazwa);
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odczytu parametru", nazwa);
                return null;
            }
        }

        //**********************************************************************
        // Logowanie i administracja bazy
        //**********************************************************************
        /// <summary>
        /// Okno logowania: wybór połączenia, login i hasło. Po poprawnym logowaniu ustawia
        /// ParBaza.Baza* i zapamiętuje połączenie i użytkownika; przy rezygnacji bieżąca sesja
        /// zostaje bez zmian.
        /// </summary>
        public static bool Login()
        {
            string polaczenie = ParBaza.BazaPolaczenie;
            string login = ParBaza.UserLogin;
            // After a failed check the dialog reopens with the last chosen connection and login.
            // Only a dialog result other than OK ends the loop with false.
            while (true)
            {
                using (dlgLogin dlg = new dlgLogin(polaczenie, login))
                {
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return false;
                    polaczenie = dlg.Polaczenie;
                    login = dlg.Login;
                    if (LoginSprawdz(polaczenie, login, dlg.Haslo))
                        return true;
                }
            }
        }

        private static bool LoginSprawdz(string polaczenie, string login, string haslo)
        {
            string rodzaj = "", lokalizacja = "", nazwa = "", blogin = "", bhaslo = "";
            // An empty choice or an unknown definition stops with a message before any connection
            // is opened.
            if (polaczenie.Length == 0 || !FunReg.BaseKeyReadLogin(polaczenie, ref rodzaj, ref lokalizacja, ref nazwa, ref blogin, ref bhaslo))
            {
                MessageBox.Show("Wybierz połączenie z bazą danych.", "Logowanie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            string constr = PolaczenieTekst(rodzaj, lokalizacja, nazwa, blogin, bhaslo);
            string komunikat = "Błędny login lub hasło.";
            try
            {
                // Opens its own connection instead of using Polaczenie, because BazaConStr is set
                // only after the check passes.
                using (OleDbConnection con = new OleDbConnection(constr))
                {
                    con.Open();
                    using (OleDbCommand cmd = Polecenie("SELECT nazwa, haslo, blokada FROM db_users WHERE login = ?", con, login))
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        // The stored password is decoded, with the login passed in, and compared
                        // with the typed one. An unknown login and a wrong password end with the
                        // same message.
                        if (reader.Read() && FunHas.HasloDekoduj(reader["haslo"].ToString(), login) == haslo)
                        {
                            if (ToBoolean(reader["blokada"]))
                                komunikat = "Logowanie użytkownika " + login + " jest zablokowane.";
                            else
                            {
                                // The ParBaza values and the saved choices change only here, after
                                // the password matched and the account is not blocked.
                                ParBaza.BazaPolaczenie = polaczenie;
                                ParBaza.BazaRodzaj = rodzaj;
                                ParBaza.BazaLokalizacja = lokalizacja;
                                ParBaza.BazaNazwa = nazwa;
                                ParBaza.BazaLogin = blogin;
                                ParBaza.BazaHaslo = bhaslo;
                                ParBaza.BazaConStr = constr;
                                ParBaza.UserLogin = login;
                                ParBaza.UserNazwa = reader["nazwa"].ToString();
                                FunReg.ProgKeySave("Baza danych", polaczenie);
                                FunReg.ProgKeySave("Uzytkownik programu", login);
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A connection or query error is shown only by ErrorHandler, without the login
                // message box.
                FunSys.ErrorHandler(ex, "Błąd połączenia z bazą danych", polaczenie);
                return false;
            }
            MessageBox.Show(komunikat, "Logowanie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// Nowy, niepowtarzalny login użytkownika.
        /// </summary>
        public static string LoginNowyUtworz()
        {
            using (OleDbConnection con = Polaczenie())
            {
                // Counts up from max(user_id) + 1 until a login is free: with max 5 and
                // uzytkownik6 taken, the result is uzytkownik7. Errors are not caught here.
                int nr = ToIntNull(Wartosc("SELECT max(user_id) FROM db_users", con, null), 0) + 1;
                while (true)
                {
                    string login = "uzytkownik" + nr.ToString();
                    using (OleDbCommand cmd = Polecenie("SELECT user_id FROM db_users WHERE login = ?", con, login))
                        if (cmd.ExecuteScalar() == null)
                            return login;
                    nr++;
                }
            }
        }

        private static int WersjaOdczyt()
        {
            // An empty version table gives 0.
            return ToIntNull(Wartosc("SELECT max(wersja) FROM db_wersja"), 0);
        }

        /// <summary>
        /// false, gdy baza ma strukturę nowszą niż zna program.
        /// </summary>
        public static bool SprawdzWersje(Form okno)
        {
            try
            {
                // A database without the version table counts as compatible. A read error returns
                // false, just as a newer version does.
                if (!TablicaJest("db_wersja") || WersjaOdczyt() <= WersjaBazy)
                    return true;
                MessageBox.Show(okno, "Baza danych ma strukturę nowszą niż ta wersja programu. Zaktualizuj program.", "Wersja bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odczytu wersji bazy", "");
                return false;
            }
        }

        /// <summary>
        /// Uzupełnia strukturę starszej bazy o brakujące kolumny i zapisuje jej wersję.
        /// </summary>
        public static bool AktualizacjaStruktury(Form okno)
        {
            string sql = "";
            try
            {
                if (!TablicaJest("db_wersja"))
                {
                    // Each statement is assigned to sql before it runs, so the error report shows
                    // the one that failed.
                    ExecuteAdm(sql = "CREATE TABLE db_wersja (wersja int NOT NULL)");
                    ExecuteAdm(sql = "INSERT INTO db_wersja (wersja) VALUES (0)");
                }
                // A new version table starts at 0, so such a database always goes through the
                // column checks below.
                if (WersjaOdczyt() >= WersjaBazy)
                    return true;
                for (int i = 0; i < KolumnyNowe.GetLength(0); i++)
                {
                    // A column is added only if INFORMATION_SCHEMA lacks it, so a rerun after a
                    // partial failure skips what already exists. The version is written last, so
                    // such a rerun still takes place.
                    if (!KolumnaJest(KolumnyNowe[i, 0], KolumnyNowe[i, 1]))
                        ExecuteAdm(sql = "ALTER TABLE " + KolumnyNowe[i, 0] + " ADD " + KolumnyNowe[i, 1] + " " + KolumnyNowe[i, 2]);
                }
                ExecuteAdm(sql = "UPDATE db_wersja SET wersja = ?", WersjaBazy);
                return true;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd aktualizacji struktury bazy", sql);
                return false;
            }
        }

        private static void ExecuteAdm(string sql, params object[] parametry)
        {
            // Every statement opens its own connection and takes effect on its own, without a
            // transaction. Errors pass to the caller's catch.
            using (OleDbConnection con = Polaczenie())
            using (OleDbCommand cmd = Polecenie(sql, con, parametry))
                cmd.ExecuteNonQuery();
        }

        private static bool TablicaJest(string tablica)
        {
            // Tables are matched by name only, in any schema.
            return Convert.ToInt32(Wartosc("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = ?", tablica)) > 0;
        }

        private static bool KolumnaJest(string tablica, string kolumna)
        {
            return Convert.ToInt32(Wartosc("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = ? And COLUMN_NAME = ?", tablica, kolumna)) > 0;
        }

        /// <summary>
        /// Próba połączenia; błąd pokazuje sama.
        /// </summary>
        public static bool TestujPolaczenie(string rodzaj, string lokalizacja, string nazwa, string login, string haslo)
        {
            try
            {
                // The connection is opened and closed at once; nothing is read.
                using (OleDbConnection con = new OleDbConnection(PolaczenieTekst(rodzaj, lokalizacja, nazwa, login, haslo)))
                    con.Open();
                return true;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd połączenia z bazą danych", nazwa);
                return false;
            }
        }

        /// <summary>
        /// Nowa baza danych: plik sdf albo baza na serwerze, ze strukturą (Schemat.sql), wersją
        /// i pierwszym administratorem (login admin, bez hasła). Błąd pokazuje sama.
        /// </summary>
        public static bool BazaUtworz(string rodzaj, string lokalizacja, string nazwa, string login, string haslo)
        {
            string constr = PolaczenieTekst(rodzaj, lokalizacja, nazwa, login, haslo);
            string sql = "";
            try
            {
                // A file database is created by SqlCeEngine. A server database is created from the
                // master catalog with the same server and login, with the name inserted into
                // CREATE DATABASE as given.
                if (rodzaj == "sdf")
                    new SqlCeEngine(constr).CreateDatabase();
                else
                    using (OleDbConnection con = new OleDbConnection(PolaczenieTekst(rodzaj, lokalizacja, "master", login, haslo)))
                    {
                        con.Open();
                        ExecuteNonQueryInTrans(sql = "CREATE DATABASE " + nazwa, con, null);
                    }

                string schemat;
                // The structure script is an embedded resource of this assembly.
                using (Stream s = typeof(FunBaza).Assembly.GetManifestResourceStream("DMSForms.Schemat.sql"))
                using (StreamReader sr = new StreamReader(s))
                    schemat = sr.ReadToEnd();

                using (OleDbConnection con = new OleDbConnection(constr))
                {
                    con.Open();
                    // GO separates batches and is not itself T-SQL, so the script is split on
                    // lines holding only GO. Empty pieces are skipped, and each remaining piece
                    // runs as one command.
                    foreach (string polecenie in System.Text.RegularExpressions.Regex.Split(schemat, @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline))
                    {
                        if (polecenie.Trim().Length > 0)
                            ExecuteNonQueryInTrans(sql = polecenie, con, null);
                    }
                    using (OleDbCommand cmd = Polecenie(sql = "INSERT INTO db_wersja (wersja) VALUES (?)", con, WersjaBazy))
                        cmd.ExecuteNonQuery();
                    // The first user gets user_id 1, admin flag 1 and an empty stored password.
                    // Nothing is rolled back on failure, so a database created before an error
                    // remains.
                    using (OleDbCommand cmd = Polecenie(sql = "INSERT INTO db_users (user_id, nazwa, login, haslo, admin) VALUES (?, ?, ?, ?, ?)", con, 1, "Administrator", "admin", "", 1))
                        cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd tworzenia bazy danych", sql);
                return false;
            }
        }
    }
}
