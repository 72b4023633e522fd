/*
 * Runs FunBaza's helpers against one Baza database shared through IClassFixture. xUnit builds a
 * new instance for each test, so the constructor empties for_dokumenty and db_users_grupy before
 * every test. The tests cover fallback values on no row, NULL and errors; new-id inserts and file
 * content; a reader and writes sharing a transaction; and the T-SQL forms the helpers are given.
 * The extern alias is what lets the tests name the OleDb connection and transaction types that
 * FunBaza's transaction methods take.
 */
extern alias dms;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace DMSForms.Tests
{
    public class FunBazaTests : IClassFixture<Baza>
    {
        /// <summary>
        /// The "s" format gives a yyyy-MM-ddTHH:mm:ss literal with a midnight time, which is pasted
        /// directly into the SQL strings.
        /// </summary>
        private static readonly string Data = new DateTime(2021, 3, 5).ToString("s");

        public FunBazaTests(Baza baza)
        {
            Okna.Obsluz(() =>
            {
                FunBaza.ExecuteNonQuery("DELETE FROM for_dokumenty");
                FunBaza.ExecuteNonQuery("DELETE FROM db_users_grupy");
            });
        }

        [Fact]
        public void HelpersGiveDefaultsForNoRowNullAndError()
        {
            // ref2 starts at 7 so the test can show that the two-value helper overwrites it.
            int ref2 = 7;
            Okna.Obsluz(() =>
            {
                // No row returns the given default.
                Assert.Equal("?KOM", FunBaza.ExecuteSelectStr("SELECT symbol FROM db_users_grupy WHERE grupa_id = 9", "?KOM"));
                // User 1 exists, so its stored symbol (empty) is returned rather than the default
                // "?".
                Assert.Equal("", FunBaza.ExecuteSelectStr("SELECT symbol FROM db_users WHERE user_id = 1", "?"));
                // max over an empty table returns one NULL row, which maps to the second argument
                // (0); the third argument (-1) is the value returned on error, as the later block
                // shows.
                Assert.Equal(0, FunBaza.ExecuteSelectInt("SELECT max(kolejnosc) FROM slo_dokumenty_statusy", 0, -1));
                Assert.Equal(1, FunBaza.ExecuteSelectInt("SELECT count(*) FROM db_users", 0, -1));
                // No row returns the first default, -5, and stores the second default, -6, in the
                // ref argument.
                Assert.Equal(-5, FunBaza.ExecuteSelectInt2("SELECT user_id_nad, user_id_kon FROM db_users WHERE user_id = 99", -5, -6, ref ref2));
                Assert.Equal(-6, ref2);
                Assert.False(FunBaza.ExecuteSelectBool("SELECT zmianaprze FROM db_users WHERE user_id = 1", false, true));
                Assert.Equal(DateTime.MinValue, FunBaza.ExecuteSelectDate("SELECT max(rej_data) FROM for_dokumenty", DateTime.MinValue));
                Assert.False(FunBaza.Exists("SELECT * FROM db_users WHERE login = 'nikt'"));
                Assert.Null(FunBaza.DokPlikFromDatabase(1));
                Assert.Null(FunBaza.ParametrImageOdczyt("RaportLogo"));
                Assert.Empty(Okna.Komunikaty);
            });

            // Every call here fails on a missing table. Each returns its error value: -1, true,
            // the default "0", a null reader, false, and 0 for the insert. The six failures leave
            // six messages, each naming the table.
            Okna.Obsluz(() =>
            {
                Assert.Equal(-1, FunBaza.ExecuteSelectInt("SELECT count(*) FROM brak_tablicy", 0, -1));
                Assert.True(FunBaza.ExecuteSelectBool("SELECT blokada FROM brak_tablicy", false, true));
                Assert.Equal("0", FunBaza.ExecuteSelectStr("SELECT x FROM brak_tablicy", "0"));
                Assert.Null(FunBaza.ExecuteReader("SELECT * FROM brak_tablicy"));
                Assert.False(FunBaza.ExecuteNonQuery("UPDATE brak_tablicy SET x = 1"));
                // The id query here works, but the insert fails, so the result is 0.
                Assert.Equal(0, FunBaza.ExecuteInsertAutoId("INSERT INTO brak_tablicy VALUES (@nowe_id)", "SELECT max(user_id) FROM db_users"));
            });
            Assert.Equal(6, Okna.Komunikaty.Count);
            Assert.All(Okna.Komunikaty, k => Assert.Contains("brak_tablicy", k));
        }

        [Fact]
        public void InsertsWithNewIdAndFileContent()
        {
            // In the empty table max is NULL, which gives id 1; after that insert max is 1, which
            // gives id 2. So the new id is max + 1, with NULL counted as 0.
            Assert.Equal(1, FunBaza.ExecuteInsertAutoId("INSERT INTO db_users_grupy (grupa_id, nazwa) VALUES (@nowe_id, 'Księgowość')", "SELECT max(grupa_id) FROM db_users_grupy"));
            Assert.Equal(2, FunBaza.ExecuteInsertAutoId("INSERT INTO db_users_grupy (grupa_id, nazwa) VALUES (@nowe_id, 'Kadry')", "SELECT max(grupa_id) FROM db_users_grupy"));
            Assert.StartsWith("uzytkownik", FunBaza.LoginNowyUtworz());

            // The bytes include 0 and 255 to show that binary content comes back unchanged.
            string plik = Path.GetTempFileName();
            File.WriteAllBytes(plik, new byte[] { 1, 0, 255, 39 });
            // Row 5 must exist before PlikToDatabase can fill its obraz column through the @img
            // parameter.
            FunBaza.ExecuteNonQuery("INSERT INTO for_dokumenty_pliki (plik_id, for_id, lp, user_id, data) VALUES (5, 1, 1, 1, GETDATE())");
            Assert.True(FunBaza.PlikToDatabase("UPDATE for_dokumenty_pliki SET obraz = @img WHERE plik_id = 5", plik));
            string kopia = plik + ".kopia";
            FunBaza.StreamToFile(kopia, FunBaza.DokPlikFromDatabase(5));
            Assert.Equal(new byte[] { 1, 0, 255, 39 }, File.ReadAllBytes(kopia));
        }

        [Fact]
        public void ReaderStaysOpenWhileTransactionWritesOnItsConnection()
        {
            dms::System.Data.OleDb.OleDbConnection con = null;
            dms::System.Data.OleDb.OleDbTransaction tran = null;
            // These two rows are committed on separate connections before the transaction starts.
            FunBaza.ExecuteNonQuery("INSERT INTO db_users_grupy (grupa_id, nazwa) VALUES (1, 'A')");
            FunBaza.ExecuteNonQuery("INSERT INTO db_users_grupy (grupa_id, nazwa) VALUES (2, 'B')");

            // TransBegin fills con and tran through the ref arguments, and every later InTrans
            // call reuses them.
            FunBaza.TransBegin(ref con, ref tran);
            var reader = FunBaza.ExecuteReaderInTrans("SELECT grupa_id, nazwa FROM db_users_grupy ORDER BY grupa_id DESC", con, tran);
            // The reader stays open while updates run on the same connection. In descending order,
            // group 2 becomes 12 and then group 1 becomes 11.
            while (reader.Read())
                FunBaza.ExecuteNonQueryInTrans("UPDATE db_users_grupy SET grupa_id = " + ((int)reader["grupa_id"] + 10) + " WHERE grupa_id = " + reader["grupa_id"], con, tran);
            reader.Close();
            // Inside the transaction max is 12, so the new id is 13.
            long id = FunBaza.ExecuteInsertAutoIdLongInTrans("INSERT INTO db_users_grupy (grupa_id, nazwa) VALUES (@nowe_id, 'C')", "SELECT max(grupa_id) FROM db_users_grupy", con, tran);
            Assert.Equal(13, id);
            // Another connection does not see the open transaction's rows.
            Assert.False(FunBaza.Exists("SELECT * FROM db_users_grupy WHERE grupa_id = 13"));
            // A second 13 inside the same transaction is rejected with a duplicate-key error.
            Exception ex = Assert.ThrowsAny<Exception>(new Action(() => FunBaza.ExecuteNonQueryInTrans("INSERT INTO db_users_grupy (grupa_id, nazwa) VALUES (13, 'D')", con, tran)));
            Assert.Contains("duplicate", ex.Message);
            tran.Rollback();
            // In ADO.NET a transaction no longer reports a connection once it has been rolled
            // back.
            Assert.Null(tran.Connection);
            con.Close();
            // The rollback undoes the updates and the insert, so only the committed A and B
            // remain.
            Assert.Equal("A,B", string.Join(",", FunBaza.TabFromSql("SELECT nazwa FROM db_users_grupy ORDER BY nazwa", "")));
        }

        [Fact]
        public void TSqlOfTheCodeRuns()
        {
            Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO for_rejestry (rej_id, nazwa, symbol, grupa_id, modyfikacja) VALUES (1, 'Pisma', 'PI', 0, 'MA')"));
            Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol, grupa_id) VALUES (1, 'Pismo', 'P', 0)"));
            // NCHAR(13) + NCHAR(10) puts a CR LF line break inside dok_pole1.
            Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO for_dokumenty (for_id, rej_id, rej_numer, rej_order, rej_data, dok_id, dok_data, dok_numer, dok_obieg, dok_obieg_max, dok_obieg_end, dok_wersja, user_id_wpr, user_id_ma, wpr_data, dok_pole1) "
                + "VALUES (1, 1, '1/2021', '2021030000000010001', '" + Data + "', 1, '" + Data + "', 'A-1', '0', 3, 0, 0, 1, 1, GETDATE(), 'wiersz 1' + NCHAR(13) + NCHAR(10) + 'wiersz 2')"));
            Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO for_dokumenty_obieg (for_id, dok_wersja, lp, obieg_lp, etap_lp, user_id, user_grupa_id, edycja, data_do) VALUES (1, 0, 0, 0, 1, 1, 0, 1, '" + Data + "')"));

            // CONVERT plus '+' joins dok_obieg '0' and dok_obieg_max 3 into "0/3", and REPLACE
            // turns the CR LF into ", ".
            var wiersz = Wiersz("SELECT DISTINCT d.for_id, d.rej_id, d.rej_data, CONVERT(nvarchar(10), d.dok_obieg) + '/' + CONVERT(nvarchar(10), d.dok_obieg_max) as xobieg, REPLACE(d.dok_pole1,NCHAR(13)+NCHAR(10),', ') AS dok_pole1 FROM for_dokumenty As d WHERE 1 = 1 ");
            Assert.Equal("0/3", wiersz["xobieg"]);
            Assert.Equal("wiersz 1, wiersz 2", wiersz["dok_pole1"]);
            // The type checks require for_id to be read as long, rej_id as int, and rej_data as
            // DateTime.
            Assert.IsType<long>(wiersz["for_id"]);
            Assert.IsType<int>(wiersz["rej_id"]);
            Assert.IsType<DateTime>(wiersz["rej_data"]);

            // + with NULL gives NULL, COALESCE keeps the rest
            Assert.Equal("Administrator", FunBaza.ExecuteSelectStr("SELECT COALESCE(g.nazwa + ' / ','') + u.nazwa FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = 1", "?"));
            // Style 20 gives "yyyy-mm-dd hh:mi:ss"; keeping 16 characters drops the seconds.
            Assert.Equal("2021-03-05 00:00", FunBaza.ExecuteSelectStr("SELECT convert(nvarchar(16),rej_data,20) FROM for_dokumenty", "?"));
            Assert.Equal(DateTime.Now.Date, FunBaza.ExecuteSelectDate("SELECT GETDATE()", DateTime.MinValue).Date);
            // user_id_do was not set by the insert, so it is NULL and ISNULL turns it into 0.
            Assert.Equal(0, FunBaza.ExecuteSelectInt("SELECT ISNULL(user_id_do, 0) FROM for_dokumenty", -1, -1));
            // LEN of a NULL uwagi_ma is NULL, so the comparison is never true and the count is 0.
            Assert.Equal(0, FunBaza.ExecuteSelectInt("SELECT count(*) FROM for_dokumenty_obieg WHERE LEN(uwagi_ma) > 0", -1, -1));
            Assert.Equal("2021030000000010001", FunBaza.ExecuteSelectStr("SELECT rej_order FROM for_dokumenty WHERE rej_id = 1 And DATEPART(year, rej_data) = 2021 And DATEPART(month, rej_data) = 3 And DATEPART(day, rej_data) = 5 ORDER BY rej_order DESC", "0"));
            Assert.Equal(1, FunBaza.ExecuteSelectInt("SELECT count(*) FROM for_dokumenty WHERE user_id_wpr = 1 And DateDiff(day,rej_data,Getdate()) > 365 ", -1, -1));
            Assert.Equal(1, FunBaza.ExecuteSelectInt("SELECT count(*) FROM for_dokumenty WHERE dok_obieg_end = 0 And rej_data LIKE '2021-03%'", -1, -1));
            Assert.True(FunBaza.ExecuteSelectBool("SELECT admin FROM db_users WHERE login = 'ADMIN' Or login LIKE 'AD%'", false, false));
            // User 1's name comes with kolejnosc 1, group 5 does not exist, and 'x' has kolejnosc
            // 2. After ORDER BY the first column of the first row is the user's name.
            Assert.Equal("Administrator", FunBaza.ExecuteSelectStr("SELECT nazwa, 1 as kolejnosc FROM db_users WHERE user_id = 1 UNION SELECT nazwa + ' /...', 1 FROM db_users_grupy WHERE grupa_id = 5UNION SELECT 'x', 2 ORDER BY kolejnosc", "???"));

            // Both rows come from stage 0. In the second branch goto_lp is NULL, so etap is NULL,
            // and NULL sorts first in ascending order.
            var obieg = FunBaza.ExecuteReader("SELECT 1 as kolejnosc, o.obieg_lp as obieg, o.etap_lp as etap FROM for_dokumenty_obieg as o WHERE o.for_id = 1 UNION SELECT 2, o.obieg_lp, CASE WHEN (o.goto_lp IS NULL) THEN NULL ELSE o.goto_lp + 1 END FROM for_dokumenty_obieg as o WHERE o.for_id = 1 ORDER BY o.etap");
            Assert.True(obieg.Read());
            // The reader's name lookup falls back to a case-insensitive match, so "ETAP" finds the
            // column etap.
            Assert.Equal(DBNull.Value, obieg["ETAP"]);
            obieg.Close();

            Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO db_users_grupy (grupa_id, nazwa) VALUES (3, 'X')"));
            // T-SQL allows DELETE without FROM.
            Assert.True(FunBaza.ExecuteNonQuery("DELETE db_users_grupy WHERE grupa_id = 3"));
            Assert.Equal(0, FunBaza.ExecuteSelectInt("SELECT count(*) FROM db_users_grupy", -1, -1));
        }

        /// <summary>
        /// Reads the first row into a dictionary keyed by column name; the test fails if there is
        /// no row, and a repeated name keeps its last value.
        /// </summary>
        private static Dictionary<string, object> Wiersz(string sql)
        {
            var wynik = new Dictionary<string, object>();
            var reader = FunBaza.ExecuteReader(sql);
            Assert.True(reader.Read());
            for (int i = 0; i < reader.FieldCount; i++)
                wynik[reader.GetName(i)] = reader[i];
            reader.Close();
            return wynik;
        }
    }
}
