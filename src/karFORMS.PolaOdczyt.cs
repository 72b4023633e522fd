/*
 * Builds the rows of the gridPola grid for one document, either for an unsaved template (par_forid
 * of 0, read by par_dokid) or for a saved form (par_forid greater than 0). DokumentPolaOdczyt
 * clears the grid, reads the field rows and hands each one to WierszPola, which turns cell 2 into
 * a control that fits the field type and fills it with a default or stored value. It then appends,
 * in order, the earlier remarks (DokumentPolaOdczytUwagiPop), the decision rows
 * (DokumentPolaOdczytDecyzje, which uses OstatniPodobnyEtap for templates) and one remarks row
 * (DokumentPolaOdczytUwagi). Field rows must come first, because WierszPola finds its row by the
 * field's position, while the later helpers use the current row count. The shared flags
 * ParDok.user_id_ma, ParDok.user_id_do and ParBaza.UserID decide which cells stay editable.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using PdfSharp.Pdf.IO;

namespace DMSForms
{
    public partial class karFORMS : Form
    {
        /// <summary>
        /// Entry point for filling the grid. par_forid above 0 selects a saved form, and 0 selects
        /// the template par_dokid. par_obieg picks the circulation step; values below -1 add no
        /// decision or remarks rows at all. par_edycja allows editing of every field regardless of
        /// stage.
        /// </summary>
        private void DokumentPolaOdczyt(long par_forid, int par_dokid, int par_obieg, bool par_edycja)
        {
            // par_obieg = -1 formularz archiwalny (odczyt z for_, tylko nie wyœwietlaj decyzji
            // par_obieg = 0 podgl¹d definicji dokumentu

            gridPola.Tag = "odczyt";

            // One-based counter passed to WierszPola as par_lp. WierszPola addresses its row as
            // par_lp - 1, which only holds because the grid is cleared before the loop and every
            // field row is added before any other row.
            int poz = 0;

            // pozycja oczekuj¹ca (pierwsza z nieakceptacj¹ w for_dokumenty_decyzje, przy czym na pocz¹tku etapów inicjala = 0)
            int akt_etap = 0;
            // The current stage is read only for a saved form. For a template, akt_etap stays 0,
            // so with the "Premium" version every field whose editing stage is above 0 is hidden
            // by WierszPola and is not editable by stage.
            if (par_forid > 0) akt_etap = FunBaza.ExecuteSelectInt("SELECT etap_lp FROM for_dokumenty_obieg " +
                                                                   "WHERE for_id = " + par_forid + " And obieg_lp = " +
                                                                   par_obieg, 0, -1);

            // Template query: default values come from the lista column, because no wartosc column
            // is selected here.
            string sql = "SELECT lp, nazwa, typ, lista, wymagane, kolumna, etap_edycja " +
                         "FROM slo_dokumenty_pola WHERE dok_id = " + par_dokid + " ORDER BY lp ";
            // Saved-form query: the same columns plus the stored wartosc. Both queries sort by lp,
            // so poz follows lp order but is counted independently of the lp values.
            if (par_forid > 0)
                sql = "SELECT lp, nazwa, typ, lista, wymagane, kolumna, wartosc, etap_edycja " +
                      "FROM for_dokumenty_pola WHERE for_id = " + par_forid + " ORDER BY lp ";
            // Clearing here keeps the row index equal to poz - 1 for every field row added below.
            gridPola.Rows.Clear();

            // Both dictionary buttons start hidden and are only switched on by a field whose lista
            // mentions the matching token.
            butDokKontrahent.Visible = false;
            butDokPrzedstawiciel.Visible = false;

            // dodaj pola formularza

            OleDbDataReader reader = FunBaza.ExecuteReader(sql);
            if (reader != null)
            {
                while (reader.Read())
                {
                    poz = poz + 1;

                    string pnazwa = reader["nazwa"].ToString();
                    string ptyp = reader["typ"].ToString();
                    string pwart = "";
                    // Converted with Convert.ToInt32, so a DBNull in etap_edycja throws instead of
                    // giving 0.
                    int pwar_edycja = Convert.ToInt32(reader["etap_edycja"]);
                    string pwarpocz = reader["lista"].ToString();
                    if (par_forid > 0)
                    {
                        // A saved form shows its stored value. lista is then only inspected for
                        // dictionary tokens, and only when editing or when par_obieg is 0.
                        pwart = reader["wartosc"].ToString();
                        //warunki dla premium
                        if (ParProg.ProgramWersja == "Premium" & (par_edycja | par_obieg == 0))
                        {
                            if (pwarpocz.IndexOf("@SłownikKontrahent") >= 0) butDokKontrahent.Visible = true;
                            if (pwarpocz.IndexOf("@SłownikPrzedstawiciel") >= 0) butDokPrzedstawiciel.Visible = true;
                        }
                    }
                    else
                    {
                        // Template default: the lista text with current-user tokens replaced. For
                        // example, "Wystawił: @UżytkownikNazwa" becomes "Wystawił: " followed by
                        // ParBaza.UserNazwa.
                        pwart = pwarpocz;
                        pwart = pwart.Replace("@UżytkownikNazwa", ParBaza.UserNazwa);
                        pwart = pwart.Replace("@UżytkownikStanowisko", ParBaza.UserStanowisko);
                        pwart = pwart.Replace("@UżytkownikKomórka", ParBaza.UserKomorka);
                        pwart = pwart.Replace("@UżytkownikEMail", ParBaza.UserEMail);
                        pwart = pwart.Replace("@UżytkownikTelefon", ParBaza.UserTelefon);
                        pwart = pwart.Replace("@UżytkownikNrPokoju", ParBaza.UserNrPokoju);

                        // Premium
                        if (pwart.IndexOf("@SłownikKontrahent") >= 0)
                        {
                            if (ParProg.ProgramWersja == "Premium") butDokKontrahent.Visible = true;

                            pwart = pwart.Replace("@SłownikKontrahentNazwa", "");
                            pwart = pwart.Replace("@SłownikKontrahentAdres", "");
                            pwart = pwart.Replace("@SłownikKontrahentNIP", "");
                            pwart = pwart.Replace("@SłownikKontrahentKontakt", "");
                            pwart = pwart.Replace("@SłownikKontrahentTelefon", "");
                            pwart = pwart.Replace("@SłownikKontrahentEmail", "");
                            pwart = pwart.Replace("@SłownikKontrahentWww", "");
                        }
                        if (pwart.IndexOf("@SłownikPrzedstawiciel") >= 0)
                        {
                            if (ParProg.ProgramWersja == "Premium") butDokPrzedstawiciel.Visible = true;

                            pwart = pwart.Replace("@SłownikPrzedstawicielNazwa", "");
                            pwart = pwart.Replace("@SłownikPrzedstawicielMiejsce", "");
                            pwart = pwart.Replace("@SłownikPrzedstawicielKontakt", "");
                            pwart = pwart.Replace("@SłownikPrzedstawicielTelefon", "");
                            pwart = pwart.Replace("@SłownikPrzedstawicielEmail", "");
                            pwart = pwart.Replace("@SłownikPrzedstawicielWww", "");
                        }
                    }

                    // Both columns are passed on as text. WierszPola marks a field as required
                    // only when wymagane converts to exactly "True".
                    string pwymagane = reader["wymagane"].ToString();
                    string pkolumna = reader["kolumna"].ToString();


                    // pwarpocz (the raw lista) is passed separately from pwart, because WierszPola
                    // uses it for list items and numeric defaults, while pwart is the value shown.
                    WierszPola(gridPola, par_forid, poz, pnazwa, ptyp, pwarpocz, pwart, pwymagane, pkolumna,
                               pwar_edycja, akt_etap, par_edycja);
                } //wszystkie pola definicji

                reader.Close();
                reader.Dispose();
            }

            // dodaj decyzje

            if (par_obieg >= 0)
            {
                // dodaj uwagi poprzedniego etapu
                // proces przerwany
                if (par_forid > 0 & ParDok.user_id_do == 0) DokumentPolaOdczytUwagiPop(par_forid, par_dokid, par_obieg, par_edycja);
                // Decisions are added after the optional earlier-remarks rows and before the
                // current remarks row. Each helper appends at the end of the grid, so this call
                // order is the order on screen.
                DokumentPolaOdczytDecyzje(par_forid, par_dokid, par_obieg, akt_etap, par_edycja);
                DokumentPolaOdczytUwagi(par_forid, par_dokid, par_obieg, par_edycja);
            }
            else if (par_obieg == -1) DokumentPolaOdczytUwagi(0, par_dokid, par_obieg, par_edycja);
        }

        // dodaje wiersz pola

        private void WierszPola(DataGridView grid, long par_forid, int par_lp, string par_nazwa, string par_typ,
                                string par_lista, string par_wartosc, string par_wymagane, string par_kolumna,
                                int par_etapedycja, int akt_etap, bool par_edycja)
        {
            // par_edycja - czy mo¿na pole edytowaæ
            // par_forid - formularz archiwalny
            // par_etapedycja - jaki jest numer etapu, na którym mo¿liwa jest edycja
            string wym = "";
            // The asterisk is added only for templates whose wymagane text is exactly "True".
            // Saved forms never show it.
            if (par_wymagane == "True" & par_forid == 0) wym = "*";
            string wartpocz = "";
            // Only templates keep a copy of the default value, and it goes into the last item of
            // the row. Saved forms store "" there.
            if (par_forid == 0) wartpocz = par_wartosc;

            // Nine items fill the row in column order. Cell 2 holds the editable value, and the
            // remaining items keep the definition data.
            string[] oItems = {par_lp.ToString(), par_nazwa + wym, par_wartosc, par_lista, par_wymagane, par_typ, par_kolumna, par_etapedycja.ToString(), wartpocz};
            grid.Rows.Add(oItems);
            // The tag "pole" marks this as a field row, which separates it from the decision
            // ("decyzja") and remarks rows added later.
            grid.Rows[par_lp - 1].Tag = "pole";
            grid.Rows[par_lp - 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.TopRight;
            grid.Rows[par_lp - 1].Cells[0].Style.BackColor = Color.WhiteSmoke;
            grid.Rows[par_lp - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.TopRight;
            grid.Rows[par_lp - 1].Cells[1].Style.BackColor = Color.WhiteSmoke;

            // A cell stays editable if par_edycja is set, or if the version is "Premium", the
            // field's editing stage equals akt_etap, and ParDok.user_id_do is 0. For example, with
            // akt_etap 2, a stage-2 field is editable and a stage-1 field is not. The same test
            // decides below whether a list gets a combo box.
            if (!par_edycja && !(ParProg.ProgramWersja == "Premium" & par_etapedycja == akt_etap & ParDok.user_id_do == 0))
            {
                // wartoœæ nie mo¿e byæ edytowana
                grid.Rows[par_lp - 1].Cells[2].Style.BackColor = Color.WhiteSmoke;
                grid.Rows[par_lp - 1].Cells[2].ReadOnly = true;
            }

            // The auto-size result can be smaller than the template row height, so the next line
            // enforces that height as a minimum. The text branches below multiply this height.
            grid.AutoResizeRow(par_lp - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
            if (grid.Rows[par_lp - 1].Height < grid.RowTemplate.Height) grid.Rows[par_lp - 1].Height = grid.RowTemplate.Height;

            // typ pola
            float pocz_float = -1;
            // "Lista" fields take their items from the user table, the group table or the lista
            // text split on ';'. For example, "A;B;C" gives three items.
            if (par_typ == "Lista")
            {
                // lista to lista rozwijana
                string[] oItemsZm;
                // Token checks use IndexOf, so "@Użytkownicy" anywhere in lista selects the user
                // list, and any other text in lista is ignored.
                if (par_lista.IndexOf("@Użytkownicy") >= 0)
                {
                    // lista u¿ytkowników
                    oItemsZm = FunBaza.TabFromSql("SELECT nazwa FROM db_users ORDER BY nazwa", "(brak)");
                }
                else if (par_lista.IndexOf("@GrupyUżytkowników") >= 0)
                {
                    // lista grup u¿ytkowników
                    oItemsZm = FunBaza.TabFromSql("SELECT nazwa FROM db_users_grupy ORDER BY nazwa", "");
                }
                else oItemsZm = par_lista.Split(';');

                // rozwijalna kontrolka
                if (par_edycja | (ParProg.ProgramWersja == "Premium" & par_etapedycja == akt_etap & ParDok.user_id_do == 0))
                {
                    // A combo box replaces cell 2 only when the field is editable. Otherwise the
                    // value stays as plain text in the read-only cell.
                    var dtp = new DataGridViewComboBoxCell();
                    if (ParProg.Windows7) dtp.FlatStyle = FlatStyle.Flat;
                    dtp.Items.AddRange(oItemsZm);
                    dtp.MaxDropDownItems = 12;
                    // Removing and re-inserting at index 2 is how the cell type is swapped. The
                    // same pattern is used for the calendar and checkbox cells.
                    grid.Rows[par_lp - 1].Cells.RemoveAt(2); grid.Rows[par_lp - 1].Cells.Insert(2, dtp);
                }

                // A saved form shows its stored value even when that value is not one of the
                // items.
                if (par_forid > 0)
                {
                    grid.Rows[par_lp - 1].Cells[2].Value = par_wartosc;
                }
                else
                {
                    // In a template, "@Zalogowany" preselects the logged-in user's name. Otherwise
                    // the first item is preselected when it is non-empty and does not start with
                    // ';'. For example, ";A;B" splits to a first item of "", so nothing is
                    // preselected.
                    if (par_lista.IndexOf("@Zalogowany") >= 0) grid.Rows[par_lp - 1].Cells[2].Value = ParBaza.UserNazwa;
                    else if (oItemsZm.Length > 0 && oItemsZm[0].Length > 0)
                        if (oItemsZm[0].Substring(0, 1) != ";") grid.Rows[par_lp - 1].Cells[2].Value = oItemsZm[0];
                }
            }
            else if (par_typ == "Data")
            {
                // The calendar cell is used only when par_edycja is set. Stage-based editing alone
                // leaves a plain text cell for dates.
                if (par_edycja)
                {
                    var cell = new CalendarCell();
                    // "@AktualnaData" fills the new calendar cell with the current date and time.
                    // Other template text is not placed in this cell.
                    if (par_wartosc == "@AktualnaData")
                        cell.Value = DateTime.Now;
                    grid.Rows[par_lp - 1].Cells.RemoveAt(2); grid.Rows[par_lp - 1].Cells.Insert(2, cell);
                    grid.AutoResizeRow(par_lp - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
                    // The extra 4 pixels give the calendar cell room below its auto-sized height.
                    grid.Rows[par_lp - 1].Height = grid.Rows[par_lp - 1].Height + 4;
                }

                // The stored date is parsed in up to three ways, and each success displays it as a
                // short date in the current culture. Empty stored values are skipped.
                if (par_forid > 0 && par_wartosc.Length > 0)
                {
                    DateTime pocz_data;
                    if (DateTime.TryParse(par_wartosc, out pocz_data))
                    {
                        grid.Rows[par_lp - 1].Cells[2].Value = pocz_data.ToShortDateString();
                    }
                    else
                    {
                        // The second attempt swaps dots for dashes, so text like dd.mm.yyyy is
                        // retried as dd-mm-yyyy.
                        par_wartosc = par_wartosc.Replace(".", "-");
                        if (DateTime.TryParse(par_wartosc, out pocz_data))
                        {
                            grid.Rows[par_lp - 1].Cells[2].Value = pocz_data.ToShortDateString();
                        }
                        else if (par_wartosc.IndexOf("-") == 2 & par_wartosc.Length == 10)
                        {
                            // formatowanie polskiego formatu daty dd-mm-yyyy
                            par_wartosc = par_wartosc.Substring(6) + "-" + par_wartosc.Substring(3, 2) + "-" + par_wartosc.Substring(0, 2);
                            if (DateTime.TryParse(par_wartosc, out pocz_data))
                            {
                                grid.Rows[par_lp - 1].Cells[2].Value = pocz_data.ToShortDateString();
                            }
                            else
                                MessageBox.Show(this, "Błędny format daty: " + par_wartosc +
                                                ". Wartośćc parametru nie została poprawnie odczytana.",
                                                "Błąd odczytu danych", MessageBoxButtons.OK);
                        }
                        else
                            MessageBox.Show(this, "Błędny format daty: " + par_wartosc +
                                            ". Wartośćc parametru nie została poprawnie odczytana.", "Błąd odczytu danych",
                                            MessageBoxButtons.OK);
                    }
                }
            }
            else if (par_typ == "Tak/Nie")
            {
                // The checkbox starts unticked, so any value other than "Tak" reads as false.
                var bool1 = new DataGridViewCheckBoxCell();
                grid.Rows[par_lp - 1].Cells.RemoveAt(2); grid.Rows[par_lp - 1].Cells.Insert(2, bool1);
                grid.Rows[par_lp - 1].Cells[2].Value = false;
                // The checkbox is ticked when the template default (new form) or the saved value
                // (saved form) is exactly "Tak"; anything else gives false.
                if (par_forid > 0 ? par_wartosc == "Tak" : par_lista == "Tak")
                    grid.Rows[par_lp - 1].Cells[2].Value = true;
            }
            else if (par_typ == "Liczba")
            {
                // Typed as float with the general format "G". A text that fails to parse leaves
                // the row's original string in the cell.
                grid.Rows[par_lp - 1].Cells[2].ValueType = typeof(float);
                grid.Rows[par_lp - 1].Cells[2].Style.Format = "G";
                if (par_forid > 0)
                {
                    // Saved numbers are parsed with the current culture.
                    if (float.TryParse(par_wartosc, out pocz_float))
                        grid.Rows[par_lp - 1].Cells[2].Value = pocz_float;
                }
                else if (par_lista.Length > 0)
                {
                    // kropkê zastêpuje siê kropk¹ dziesiêtn¹
                    par_lista = par_lista.Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
                    pocz_float = -1;
                    if (float.TryParse(par_lista, out pocz_float))
                        grid.Rows[par_lp - 1].Cells[2].Value = pocz_float;
                }
            }
            else if (par_typ == "Waluta")
            {
                // przepisz wartoœæ ze wzglêdu na nule
                par_wartosc = grid.Rows[par_lp - 1].Cells[2].FormattedValue.ToString();

                grid.Rows[par_lp - 1].Cells[2].ValueType = typeof(decimal);
                // Decimal value shown with two fixed decimal places and group separators.
                grid.Rows[par_lp - 1].Cells[2].Style.Format = "###,###,###.00";

                var zloty = NumberStyles.Currency;
                var ZłotyRB = CultureInfo.CreateSpecificCulture("pl-PL");
                var pocz_waluta = new decimal(-1);

                if (par_forid > 0)
                {
                    // Parsing uses NumberStyles.Currency with the pl-PL culture regardless of the
                    // current culture. For example, "1234,50" parses to 1234.50.
                    if (decimal.TryParse(par_wartosc, zloty, ZłotyRB, out pocz_waluta))
                        grid.Rows[par_lp - 1].Cells[2].Value = pocz_waluta;
                }
                else if (par_lista.Length > 0)
                {
                    // kropkê zastêpuje siê kropk¹ dziesiêtn¹
                    par_lista = par_lista.Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
                    pocz_float = -1;
                    if (decimal.TryParse(par_lista, zloty, ZłotyRB, out pocz_waluta))
                        grid.Rows[par_lp - 1].Cells[2].Value = pocz_waluta;
                }
            }
            else if (par_typ == "Tekst[10]")
            {
                // The text branches cast cell 2 to a text box cell, so they rely on column 2
                // creating text box cells. Any other cell type there would throw
                // InvalidCastException.
                var tx = (DataGridViewTextBoxCell) grid.Rows[par_lp - 1].Cells[2];
                // The limit restricts typing in the grid. The value set below is not cut to this
                // length.
                tx.MaxInputLength = 10;
                if (par_lista.Length > 10) par_lista = par_lista.Substring(0, 10);
                grid.Rows[par_lp - 1].Cells[2].Value = par_wartosc;
            }
            else if (par_typ == "Tekst[30]")
            {
                var tx = (DataGridViewTextBoxCell) grid.Rows[par_lp - 1].Cells[2];
                tx.MaxInputLength = 30;
                if (par_lista.Length > 30) par_lista = par_lista.Substring(0, 30);
                grid.Rows[par_lp - 1].Cells[2].Value = par_wartosc;
            }
            else if (par_typ == "Tekst[60]")
            {
                var tx = (DataGridViewTextBoxCell) grid.Rows[par_lp - 1].Cells[2];
                tx.MaxInputLength = 60;
                // From 60 characters up, text wraps and the row grows. Here the row is 1.5 times
                // the row height, with the result truncated to an int.
                tx.Style.WrapMode = DataGridViewTriState.True;
                grid.Rows[par_lp - 1].Height = (int) (1.5*grid.Rows[par_lp - 1].Height);
                if (par_lista.Length > 60) par_lista = par_lista.Substring(0, 60);
                grid.Rows[par_lp - 1].Cells[2].Value = par_wartosc;
            }
            else if (par_typ == "Tekst[150]")
            {
                var tx = (DataGridViewTextBoxCell) grid.Rows[par_lp - 1].Cells[2];
                tx.MaxInputLength = 150;
                tx.Style.WrapMode = DataGridViewTriState.True;
                // Twice the height. For example, a 22-pixel row becomes 44 pixels.
                grid.Rows[par_lp - 1].Height = 2*grid.Rows[par_lp - 1].Height;
                if (par_lista.Length > 150) par_lista = par_lista.Substring(0, 150);
                grid.Rows[par_lp - 1].Cells[2].Value = par_wartosc;
            }
            else if (par_typ == "Tekst[250]")
            {
                // Rows of 250 characters or more also align text top-left, so wrapped lines start
                // at the top of the taller row.
                grid.Rows[par_lp - 1].Height = 2*grid.Rows[par_lp - 1].Height;
                var tx = (DataGridViewTextBoxCell) grid.Rows[par_lp - 1].Cells[2];
                tx.MaxInputLength = 250;
                tx.Style.WrapMode = DataGridViewTriState.True;
                tx.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                if (par_lista.Length > 250) par_lista = par_lista.Substring(0, 250);
                grid.Rows[par_lp - 1].Cells[2].Value = par_wartosc;
            }
            else if (par_typ == "Tekst[500]")
            {
                // Three times the row height.
                grid.Rows[par_lp - 1].Height = 3*grid.Rows[par_lp - 1].Height;
                var tx = (DataGridViewTextBoxCell) grid.Rows[par_lp - 1].Cells[2];
                tx.MaxInputLength = 500;
                tx.Style.WrapMode = DataGridViewTriState.True;
                tx.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                if (par_lista.Length > 500) par_lista = par_lista.Substring(0, 500);
                grid.Rows[par_lp - 1].Cells[2].Value = par_wartosc;
            }
            else if (par_typ == "Tekst[750]")
            {
                // Four times the row height.
                grid.Rows[par_lp - 1].Height = 4*grid.Rows[par_lp - 1].Height;
                var tx = (DataGridViewTextBoxCell) grid.Rows[par_lp - 1].Cells[2];
                tx.MaxInputLength = 750;
                tx.Style.WrapMode = DataGridViewTriState.True;
                tx.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                if (par_lista.Length > 750) par_lista = par_lista.Substring(0, 750);
                grid.Rows[par_lp - 1].Cells[2].Value = par_wartosc;
            }
            else if (par_typ == "Tekst[999]")
            {
                // Five times the row height, the largest of the text sizes.
                grid.Rows[par_lp - 1].Height = 5*grid.Rows[par_lp - 1].Height;
                var tx = (DataGridViewTextBoxCell) grid.Rows[par_lp - 1].Cells[2];
                tx.MaxInputLength = 999;
                tx.Style.WrapMode = DataGridViewTriState.True;
                tx.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                if (par_lista.Length > 999) par_lista = par_lista.Substring(0, 999);
                grid.Rows[par_lp - 1].Cells[2].Value = par_wartosc;
            }

            // uzupe³nij pola formularza typu tekstowego na wstêpnych warunkach

            if (par_forid == 0 & par_typ.IndexOf("Tekst") == 0)
            {
                // For template text fields, "@PoleWystawił" in the colParWarPocz cell locks the
                // value and fills it from txtuser_wpr. "@PoleWImieniu" does the same with the text
                // of cmbod. DokumentPolaAktual can refresh these later.
                if (grid.Rows[par_lp - 1].Cells["colParWarPocz"].Value.ToString() == "@PoleWystawił")
                {
                    grid.Rows[par_lp - 1].Cells[2].Style.BackColor = Color.WhiteSmoke;
                    grid.Rows[par_lp - 1].Cells[2].ReadOnly = true;
                    grid.Rows[par_lp - 1].Cells[2].Value = txtuser_wpr.Text;
                }
                if (grid.Rows[par_lp - 1].Cells["colParWarPocz"].Value.ToString() == "@PoleWImieniu")
                {
                    grid.Rows[par_lp - 1].Cells[2].Style.BackColor = Color.WhiteSmoke;
                    grid.Rows[par_lp - 1].Cells[2].ReadOnly = true;
                    grid.Rows[par_lp - 1].Cells[2].Value = cmbod.Text;
                }
            }

            // jeœli edycja definicji formularza i pozycja ma wiêkszy numer etapu edycji (premium)

            if (ParProg.ProgramWersja == "Premium" && par_etapedycja > akt_etap)
                grid.Rows[par_lp - 1].Visible = false;
        }

        // aktualizuj wiersze uzupe³nione przez siebie po zmianach formularza

        private void DokumentPolaAktual(DataGridView grid, string par_pole, string par_wartosc)
        {
            // kolumna 2 formularza jest wartoœci o tytule pola
            foreach (DataGridViewRow wiersz in grid.Rows)
                if (wiersz.Cells["colParWarPocz"].Value != null)
                    if (wiersz.Cells["colParWarPocz"].Value.ToString() == par_pole)
                        wiersz.Cells[2].Value = par_wartosc;
        }

        /// <summary>
        /// Appends one row per decision. For a saved form these are the decisions of step
        /// par_obieg, plus any decisions of the current holder (ParDok.user_id_ma) at stage
        /// par_etaplp that are not yet accepted (tak null or 0). For a template, it lists decisions
        /// up to the last consecutive stage handled by the logged-in user.
        /// </summary>
        private void DokumentPolaOdczytDecyzje(long par_forid, int par_dokid, int par_obieg, int par_etaplp, bool par_edycja)
        {
            int poz = 0;
            string sql = "";

            if (par_forid > 0)
            {
                // The name is "group / user". COALESCE turns a missing group into "", which gives
                // " / user".
                sql = "SELECT o.lp, COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as nazwa, o.akceptacja, o.tak " +
                      "FROM for_dokumenty_decyzje as o " +
                      "JOIN db_users as u ON o.user_id = u.user_id " +
                      "LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id " +
                    // decyzje aktualne                 lub  (decyzje lub wszys u2 dla u2)
                      " WHERE o.for_id = " + par_forid + " And (o.obieg_lp = " + par_obieg +
                      " OR (o.user_id = " + ParDok.user_id_ma + " And (o.tak is null OR o.tak = 0) And o.etap_lp = " + par_etaplp + ")) " +
                      "ORDER BY o.lp";
            }
            else
            {
                // lista decyzji na momeny uruchomienia procesu dla danego szablonu - decyzji podobnych jest tyle ile przekazañ etapów podobnych

                int deletap = 0;
                // deletap is at least par_etaplp. It grows while the following stages resolve to
                // the same user, so the template shows decisions for all of those stages at once.
                deletap = OstatniPodobnyEtap(par_dokid, par_etaplp, ParBaza.UserID);

                sql = "SELECT lp, '' as nazwa, akceptacja, 0 as tak " +
                      "FROM slo_dokumenty_decyzje " +
                      "WHERE dok_id = " + par_dokid + " And etap_lp <= " + deletap + " ORDER BY lp";
            }

            OleDbDataReader reader = FunBaza.ExecuteReader(sql);
            if (reader != null)
            {
                while (reader.Read())
                {
                    poz = poz + 1;
                    // Immediately replaced by the lp column below, so the row number comes from
                    // the database rather than from the counter.
                    string ppoz = (poz).ToString();

                    // jest pewnoœæ?, ¿e poni¿sze pole lp jest kolejnym natualnym!?
                    ppoz = reader["lp"].ToString();
                    string pnazwa = reader["akceptacja"].ToString();

                    // to samo pole "nazwa" jest wykorzystywane raz do tytu³u pola przy okazji prezentacji gridu, a drugi raz jest nazw¹ pola w bazie!
                    if ((par_forid > 0) & (ParDok.user_id_ma != ParBaza.UserID) & (ParDok.user_id_do > 0))
                        pnazwa = reader["nazwa"].ToString() + ":\r\n" + pnazwa;

                    string ptak = "False";
                    // tak is compared as text with "True" below. Templates always use "False".
                    if (par_forid > 0) ptak = reader["tak"].ToString();
                    string[] oItems = {ppoz, pnazwa};
                    gridPola.Rows.Add(oItems);
                    // Decision rows are appended after the field rows, so the new row is found
                    // through Rows.Count rather than through lp.
                    int np = gridPola.Rows.Count;
                    gridPola.Rows[np - 1].Tag = "decyzja";
                    gridPola.Rows[np - 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.TopRight;
                    gridPola.Rows[np - 1].Cells[0].Style.BackColor = SystemColors.ControlLight;

                    // tytu³ decyzji przesuniêty w lewo
                    gridPola.Rows[np - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.TopRight;
                    gridPola.Rows[np - 1].Cells[1].Style.BackColor = SystemColors.ControlLight;

                    // The holder of a form that has not been passed on, or anyone viewing a
                    // template, gets an editable checkbox. Everyone else sees a read-only "Tak" or
                    // "Nie".
                    if (((ParDok.user_id_ma == ParBaza.UserID) & (ParDok.user_id_do == 0)) | (par_forid == 0))
                    {
                        #region Edycja decyzji u atrybutora

                        var dtp = new DataGridViewCheckBoxCell();
                        gridPola.Rows[np - 1].Cells.RemoveAt(2); gridPola.Rows[np - 1].Cells.Insert(2, dtp);
                        gridPola.Rows[np - 1].Cells[2].Value = false;
                        if (ptak == "True")
                            gridPola.Rows[np - 1].Cells[2].Value = true;
                        gridPola.Rows[np - 1].Cells[2].ReadOnly = false;
                        #endregion
                    }
                    else
                    {
                        // wartoœæ decyzji tekstem
                        if (ptak == "True") gridPola.Rows[np - 1].Cells[2].Value = "Tak";
                        else gridPola.Rows[np - 1].Cells[2].Value = "Nie";
                        gridPola.Rows[np - 1].Cells[2].Style.BackColor = SystemColors.ControlLight;
                        gridPola.Rows[np - 1].Cells[2].ReadOnly = true;
                    }

                    gridPola.AutoResizeRow(np - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
                }

                reader.Close();
                reader.Dispose();
            }
        }

        // ostatni podobny etap
        private int OstatniPodobnyEtap(long par_dokid, int par_etaplp, int par_userid)
        {
            // sprawdŸ pierwszy etap z innym u¿ytkownikiem lub grup¹
            int deletap = par_etaplp;
            string sql = "SELECT etap_lp, user_id, user_grupa_id " +
                         "FROM slo_dokumenty_obieg WHERE dok_id = " + par_dokid + " And etap_lp > " + par_etaplp +
                         " ORDER BY etap_lp ";
            OleDbDataReader reader = FunBaza.ExecuteReader(sql);

            if (reader != null)
            {
                while (reader.Read())
                {
                    // Direct int casts require non-null integer columns. A DBNull here throws
                    // InvalidCastException.
                    int uzyiduzyt = (int) reader["user_id"];
                    int uzyidgrup = (int) reader["user_grupa_id"];
                    // Group code -1 resolves to the logged-in user. Codes -2 to -5 map to the IDs
                    // listed below. Any other group value keeps the stored user_id.
                    if (uzyidgrup == -1) uzyiduzyt = ParBaza.UserID;

                    // ParBaza.PoleWImieniu chooses whether codes -2 to -5 resolve through the
                    // document's IDs (ParDok) or the logged-in user's IDs (ParBaza).
                    if (ParBaza.PoleWImieniu)
                    {
                        // w imieniu uzytkownika posiadajacego
                        if (uzyidgrup == -2) uzyiduzyt = ParDok.UserIDNad; //p³otkownik
                        if (uzyidgrup == -3) uzyiduzyt = ParDok.UserIDKon; //wykonawca
                        if (uzyidgrup == -4) uzyiduzyt = ParDok.UserIDNad2;
                        if (uzyidgrup == -5) uzyiduzyt = ParDok.UserIDNad3;
                    }
                    else
                    {
                        // w imieniu uzytkownika                            
                        if (uzyidgrup == -2) uzyiduzyt = ParBaza.UserIDNad; //p³otkownik
                        if (uzyidgrup == -3) uzyiduzyt = ParBaza.UserIDKon; //wykonawca
                        if (uzyidgrup == -4) uzyiduzyt = ParBaza.UserIDNad2;
                        if (uzyidgrup == -5) uzyiduzyt = ParBaza.UserIDNad3;
                    }

                    // przerwê sprawdzamy przy bie¿¹cej przy wprowadzaniu danych. Tutaj dotyczy tylko nast pêpnego

                    if (uzyiduzyt != par_userid) break;
                    deletap = (int) reader["etap_lp"];
                } //po wszystkich etapach nastêpnych

                reader.Close();
                reader.Dispose();
            }
            return deletap;
        }

        /// <summary>
        /// Appends the single remarks row. For a saved form, it is filled with uwagi_ma of step
        /// par_obieg. For par_forid 0, it starts empty and is editable.
        /// </summary>
        private void DokumentPolaOdczytUwagi(long par_forid, int par_dokid, int par_obieg, bool par_edycja)
        {
            string ptekst = "";
            if (par_forid > 0)
            {
                // dodaj kolumny na dole dla uwag
                // uwagi tylko w formularzu archiwalnym!!!!

                string sql = "SELECT uwagi_ma FROM for_dokumenty_obieg " +
                             "WHERE for_id = " + par_forid + " And obieg_lp = " + par_obieg + " ORDER BY obieg_lp";
                // ExecuteSelectStr is given "" as its fallback for this lookup.
                ptekst = FunBaza.ExecuteSelectStr(sql, "");
            }

            string pnazwa = "Uwagi użytkownika posiadającego dokument, opinie, zastrzeżenia, informacje, wskazówki, zalecenia dla następnego użytkownika";
            string[] oItems = {"", pnazwa};
            gridPola.Rows.Add(oItems);
            int np = gridPola.Rows.Count;
            // The tag "uwagi" marks this editable remarks row. Earlier remarks from
            // DokumentPolaOdczytUwagiPop use a different tag.
            gridPola.Rows[np - 1].Tag = "uwagi";
            gridPola.Rows[np - 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.TopRight;
            gridPola.Rows[np - 1].Cells[2].Style.WrapMode = DataGridViewTriState.True;
            gridPola.Rows[np - 1].Cells[0].Style.BackColor = SystemColors.ControlLight;
            gridPola.Rows[np - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.TopRight;
            gridPola.Rows[np - 1].Cells[1].Style.BackColor = SystemColors.ControlLight;

            // Same rule as for decisions: only the holder of a form that has not been passed on,
            // or anyone viewing a template, may type remarks.
            if ((ParDok.user_id_ma == ParBaza.UserID & ParDok.user_id_do == 0) | par_forid == 0)
            {
                // uwagi aktualnego uzytkownika
                gridPola.Rows[np - 1].Cells[2].ReadOnly = false;
            }
            else
            {
                gridPola.Rows[np - 1].Cells[2].Style.BackColor = SystemColors.ControlLight;
                gridPola.Rows[np - 1].Cells[2].ReadOnly = true;
            }
            gridPola.Rows[np - 1].Cells[2].Value = ptekst;

            gridPola.AutoResizeRow(np - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
        }

        /// <summary>
        /// Appends one read-only row per earlier step that has a non-empty remark. This covers only
        /// the previous step, or with ParBaza.UwagiWszystkich all steps up to it, in step order.
        /// </summary>
        private void DokumentPolaOdczytUwagiPop(long par_forid, int par_dokid, int par_obieg, bool par_edycja)
        {
            // The previous step is par_obieg - 1. On step 0 there is no earlier step, so nothing
            // is added.
            par_obieg = par_obieg - 1;
            if (par_obieg < 0) return;

            string ptekst = "";
            string pnazwa = "";
            if (par_forid > 0)
            {
                // uwagi tylko w formularzu archiwalnym!!!!
                string sql = "SELECT * FROM for_dokumenty_obieg " +
                             "WHERE for_id = " + par_forid + " And obieg_lp = " + par_obieg + " ORDER BY obieg_lp";
                if (ParBaza.UwagiWszystkich) sql = "SELECT * FROM for_dokumenty_obieg " +
                                                   "WHERE for_id = " + par_forid + " And obieg_lp <= " + par_obieg +
                                                   " ORDER BY obieg_lp";

                OleDbDataReader reader = FunBaza.ExecuteReader(sql);
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        ptekst = reader["uwagi_ma"].ToString();
                        // Steps with an empty remark add no row.
                        if (ptekst.Length > 0)
                        {
                            int ru_ma = 0;
                            // A row is added only when user_id_ma parses as an integer. The
                            // author's "group / user" name is then looked up for the title.
                            if (int.TryParse(reader["user_id_ma"].ToString(), out ru_ma))
                            {
                                sql = "SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa " +
                                      "FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " +
                                      ru_ma;
                                pnazwa = "Uwagi " + FunBaza.ExecuteSelectStr(sql, "");

                                string[] oItems = {"", pnazwa};
                                gridPola.Rows.Add(oItems);

                                int np = gridPola.Rows.Count;
                                // The tag "xxx" keeps these rows apart from the editable "uwagi"
                                // row.
                                gridPola.Rows[np - 1].Tag = "xxx";
                                gridPola.Rows[np - 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                gridPola.Rows[np - 1].Cells[0].Style.BackColor = SystemColors.ControlLight;

                                gridPola.Rows[np - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                gridPola.Rows[np - 1].Cells[1].Style.BackColor = SystemColors.ControlLight;
                                gridPola.Rows[np - 1].Cells[2].Style.BackColor = SystemColors.ControlLight;
                                // Earlier remarks are always read-only and wrap, whoever views the
                                // form.
                                gridPola.Rows[np - 1].Cells[2].ReadOnly = true;
                                gridPola.Rows[np - 1].Cells[2].Style.WrapMode = DataGridViewTriState.True;
                                gridPola.Rows[np - 1].Cells[2].Value = ptekst;

                                gridPola.AutoResizeRow(np - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
                            }
                        }
                    }

                    reader.Close();
                    reader.Dispose();
                }
            }
        }
    }
}
