/*
 * Checks the SQL text FunArch builds from a DataTable row: the table name becomes the target, and
 * column values are turned into SQL literals.
 */
using System;
using System.Data;
using Xunit;

namespace DMSForms.Tests
{
    public class FunArchTests
    {
        [Fact]
        public void SelectAndInsertTextForRow()
        {
            DataTable tab = new DataTable("dok_formularze");
            tab.Columns.Add("for_id", typeof(long));
            tab.Columns.Add("rej_numer", typeof(string));
            tab.Columns.Add("uwagi", typeof(string));
            tab.Columns.Add("anulowany", typeof(bool));
            tab.Columns.Add("data_wpr", typeof(DateTime));
            DataRow wiersz = tab.Rows.Add(7L, "O'Neil/1", DBNull.Value, true, new DateTime(2021, 3, 5, 14, 30, 0));

            // With key list "for_id, rej_numer", the WHERE clause joins one condition per key with
            // " And ", and the apostrophe in the value is doubled.
            Assert.Equal("SELECT * FROM dok_formularze WHERE for_id = 7 And rej_numer = 'O''Neil/1'",
                FunArch.CreateExistsTbCmd(tab, wiersz, "for_id, rej_numer"));
            // DBNull becomes null, true becomes 1, and DateTime is written in the sortable "s"
            // format. for_id still appears among the insert columns even though it is passed as
            // the third argument.
            Assert.Equal("INSERT INTO dok_formularze(for_id,rej_numer,uwagi,anulowany,data_wpr) VALUES (7,'O''Neil/1',null,1,'2021-03-05T14:30:00')",
                FunArch.CreateInsertTbCmd(tab, wiersz, "for_id"));
        }
    }
}
