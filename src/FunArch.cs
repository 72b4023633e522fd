using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace DMSForms
{
    /// <summary>
    /// Builds SQL text for copying DataTable rows into tables with the same name and the same
    /// columns. Values are inlined as literals, not passed as parameters. DokumentyKopiuj uses them
    /// to copy documents between two databases (import and archiving).
    /// </summary>
    class FunArch
    {
        /// <summary>
        /// Budowanie polecenia select z warunkami na klucz główny
        /// </summary>
        /// <param name="par_tab">Obiekt tabeli</param>
        /// <param name="par_wiersz">Obiekt wiersza</param>
        /// <param name="par_colpk">Nazwy kolumn w wierszu rozdzielone przecinkami i spacjami</param>
        /// <returns>Polecenie select</returns>
        public static string CreateExistsTbCmd(DataTable par_tab, DataRow par_wiersz, string par_colpk)
        {
            // The table name is taken from DataTable.TableName and is inserted without quoting.
            string polecenie = "SELECT * FROM " + par_tab.TableName;
            polecenie += UtworzWarunekTbPK(par_tab, par_wiersz, par_colpk);
            return polecenie;
        }

        /// <summary>
        /// Budowanie polecenia insert
        /// </summary>
        /// <param name="par_tab">Obiekt tabeli</param>
        /// <param name="par_wiersz">Obiekt wiersza</param>
        /// <param name="par_colpk">Nazwy kolumn w wierszu rozdzielone przecinkami i spacjami</param>
        /// <returns>Polecenie insert</returns>
        public static string CreateInsertTbCmd(DataTable par_tab, DataRow par_wiersz, string par_colpk)
        {
            // Both lists follow the Columns order, so each field lines up with its value by
            // position.
            string polecenie = "INSERT INTO " + par_tab.TableName + "({pola}) VALUES ({wartosci})";
            string pola = UtworzPola(par_tab);
            string wartosci = UtworzWartosci(par_tab, par_wiersz);
            polecenie = polecenie.Replace("{pola}", pola);
            polecenie = polecenie.Replace("{wartosci}", wartosci);
            return polecenie;
        }

        /// <summary>
        /// Budowanie polecenia sql z wszystkimi polami
        /// </summary>
        public static string BuildAllFieldsSQL(DataTable table)
        {
            string polecenie = "";
            foreach (DataColumn column in table.Columns)
            {
                if (polecenie.Length > 0) polecenie += ", ";
                polecenie += column.ColumnName;
            }
            return polecenie;
        }

        /// <summary>
        /// Tablice dokumentu: dokument i jego części, złączone kolumną for_id.
        /// </summary>
        public static readonly string[] TabliceDokumentu = { "for_dokumenty", "for_dokumenty_pola", "for_dokumenty_decyzje", "for_dokumenty_obieg", "for_dokumenty_pliki" };

        /// <summary>
        /// Kopiowanie dokumentów wybranych warunkiem na for_dokumenty AS d (parametry "?" po kolei)
        /// z bazy par_zrodlo do bazy par_cel (teksty połączeń), z ich częściami, w jednej transakcji
        /// bazy docelowej. Kopiowane są kolumny tablic bazy docelowej; dokument, którego for_id jest
        /// już w bazie docelowej, jest pomijany razem z częściami.
        /// </summary>
        /// <returns>Identyfikatory skopiowanych dokumentów</returns>
        public static HashSet<long> DokumentyKopiuj(string par_zrodlo, string par_cel, string par_warunek, params object[] par_parametry)
        {
            HashSet<long> skopiowane = new HashSet<long>();
            using (OleDbConnection con = new OleDbConnection(par_cel))
            {
                con.Open();
                OleDbTransaction tran = con.BeginTransaction();
                try
                {
                    foreach (string tablica in TabliceDokumentu)
                    {
                        DataTable tab = new DataTable(tablica);
                        using (OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM " + tablica + " WHERE 1 = 0", par_cel))
                            adapter.FillSchema(tab, SchemaType.Source);
                        string sql = "SELECT " + BuildAllFieldsSQL(tab) + " FROM " + tablica + " WHERE for_id IN (SELECT d.for_id FROM for_dokumenty AS d WHERE " + par_warunek + ")";
                        using (OleDbDataAdapter adapter = new OleDbDataAdapter(sql, par_zrodlo))
                        {
                            foreach (object parametr in par_parametry)
                                adapter.SelectCommand.Parameters.AddWithValue("@p", parametr);
                            adapter.Fill(tab);
                        }
                        foreach (DataRow wiersz in tab.Rows)
                        {
                            long for_id = Convert.ToInt64(wiersz["for_id"]);
                            if (tablica == "for_dokumenty")
                            {
                                using (OleDbDataReader reader = FunBaza.ExecuteReaderInTrans(CreateExistsTbCmd(tab, wiersz, "for_id"), con, tran))
                                    if (reader.Read())
                                        continue;
                                skopiowane.Add(for_id);
                            }
                            else if (!skopiowane.Contains(for_id))
                                continue;
                            FunBaza.ExecuteNonQueryInTrans(CreateInsertTbCmd(tab, wiersz, "for_id"), con, tran);
                        }
                    }
                    tran.Commit();
                }
                catch
                {
                    tran.Rollback();
                    throw;
                }
            }
            return skopiowane;
        }

        /// <summary>
        /// Generuj warunek where dla klucza głównego (multi-pola)
        /// </summary>
        /// <param name="par_tab">Obiekt tabeli</param>
        /// <param name="par_wiersz">Obiekt wiersza</param>
        /// <param name="par_colpk">Nazwy kolumn w wierszu rozdzielone przecinkami i spacjami</param>
        /// <returns>Warunek select</returns>
        private static string UtworzWarunekTbPK(DataTable par_tab, DataRow par_wiersz, string par_colpk)
        {
            // Commas are added on both sides and all spaces removed, so a column is matched only
            // as a whole name. Example: "Id, Rok" becomes ",Id,Rok,", which matches Id but not
            // IdDok.
            par_colpk = "," + par_colpk + ",";
            par_colpk = par_colpk.Replace(" ", "");
            string warunek = " WHERE ";
            foreach (DataColumn col in par_tab.Columns)
            {
                if (par_colpk.IndexOf("," + col.ColumnName + ",") >= 0)
                {
                    warunek = warunek + col.ColumnName + " = ";

                    // Char and String values are quoted, with each ' doubled. Example: O'Neil
                    // becomes 'O''Neil'. DateTime values are quoted in sortable form, nulls become
                    // IS NULL. Other types are written through Convert.ToString.
                    if (par_wiersz.IsNull(col.Ordinal))
                        warunek = warunek.Substring(0, warunek.Length - 3) + " IS NULL";
                    else if (col.DataType == System.Type.GetType("System.Char") | col.DataType == System.Type.GetType("System.String"))
                        warunek = warunek + "\'" + par_wiersz[col.ColumnName].ToString().Replace("'", "''") + "\'";
                    else if (col.DataType == System.Type.GetType("System.DateTime"))
                        warunek = warunek + "\'" + ((DateTime)par_wiersz[col.ColumnName]).ToString("s") + "\'";
                    else
                        warunek += System.Convert.ToString(par_wiersz[col.ColumnName], System.Globalization.CultureInfo.InvariantCulture);

                    warunek += " And ";
                }
            }
            // Removes the trailing " And " (5 characters). At least one column must be named in
            // par_colpk. Example: " WHERE Id = 5 And Kod = 'A'".
            warunek = warunek.Substring(0, warunek.Length - 5);
            return warunek;
        }

        /// <summary>
        /// Generuj listę pól dla insert
        /// </summary>
        /// <param name="par_tab">Obiekt tabeli</param>
        /// <returns>Lista pól</returns>
        private static string UtworzPola(DataTable par_tab)
        {
            string pola = "";
            foreach (DataColumn col in par_tab.Columns)
            {
                pola = pola + col.ColumnName + ",";
            }

            // Drops the trailing comma. The table must have at least one column.
            pola = pola.Substring(0, pola.Length - 1);
            return pola;
        }

        /// <summary>
        /// Generuj listę wartosci dla insert
        /// </summary>
        /// <param name="par_tab">Obiekt tabeli</param>
        /// <param name="par_wiersz">Obiekt wiersza</param>
        /// <returns>Lista wartości</returns>
        private static string UtworzWartosci(DataTable par_tab, DataRow par_wiersz)
        {
            string wartosci = "";
            foreach (DataColumn col in par_tab.Columns)
            {
                if (col.DataType == System.Type.GetType("System.Char") | col.DataType == System.Type.GetType("System.String"))
                {
                    // Checks DBNull by ordinal, so nulls are written as the SQL keyword null,
                    // unquoted, in every branch.
                    if (par_wiersz.IsNull(col.Ordinal))
                        wartosci += "null";
                    else
                        wartosci = wartosci + "\'" + par_wiersz[col.ColumnName].ToString().Replace("'", "''") + "\'";
                }
                else if (col.DataType == System.Type.GetType("System.Boolean"))
                {
                    if (par_wiersz.IsNull(col.Ordinal))
                        wartosci += "null";
                    else
                        wartosci += System.Convert.ToInt32(par_wiersz[col.ColumnName]).ToString();
                }
                else if (col.DataType == System.Type.GetType("System.DateTime"))
                {
                    if (par_wiersz.IsNull(col.Ordinal))
                        wartosci += "null";
                    else
                        wartosci = wartosci + "\'" + ((DateTime)par_wiersz[col.ColumnName]).ToString("s") + "\'";
                }
                else if (col.DataType == typeof(byte[]))
                {
                    // Dane binarne (image) jako literał 0x...
                    if (par_wiersz.IsNull(col.Ordinal))
                        wartosci += "null";
                    else
                        wartosci += "0x" + BitConverter.ToString((byte[])par_wiersz[col.ColumnName]).Replace("-", "");
                }
                else
                {
                    if (par_wiersz.IsNull(col.Ordinal))
                        wartosci += "null";
                    else
                        wartosci += System.Convert.ToString(par_wiersz[col.ColumnName], System.Globalization.CultureInfo.InvariantCulture);
                }

                wartosci += ",";
            }
            // Drops the comma added after the last value.
            wartosci = wartosci.Substring(0, wartosci.Length - 1);
            return wartosci;
        }
    }
}
