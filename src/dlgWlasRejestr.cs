/*
 * Loads one row of for_rejestry into the dialog, lets the user edit it, and writes it back. Load
 * fills the group combo and the document checklist, then Odczyt reads the row and splits the
 * stored numbering template into up to six component combos. Each change to a component, the
 * separator or a reset option calls PrzykladoweNumery. That method redraws the sample numbers and
 * leaves the joined template in txtnumery.Tag. Zapisz reads that Tag and the preview text, then
 * saves every field with one UPDATE.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DMSForms
{
    public partial class dlgWlasRejestr : Form
    {
        /// <summary>
        /// Id of the register row. Load shows it in the disabled txtidrej, and Odczyt and Zapisz
        /// use it as the key.
        /// </summary>
        private int akt_idrej;
        /// <summary>
        /// Name passed in by the caller. It stays on screen only until Odczyt finds a row and
        /// replaces it with the stored name.
        /// </summary>
        private string akt_nazwa;

        /// <summary>
        /// Only stores the arguments; nothing touches the database until the Load event.
        /// </summary>
        public dlgWlasRejestr(int par_idrej, string par_nazwa)
        {
            InitializeComponent();
            akt_idrej = par_idrej;
            akt_nazwa = par_nazwa;
        }

        private void dlgRejWlas_Load(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;
            txtidrej.Text = akt_idrej.ToString();
            txtnazwa.Text = akt_nazwa;

            // Both lists are filled before Odczyt runs, because Odczyt selects the stored group
            // and ticks the stored documents among their items.
            FunBaza.ComboBoxPopulate(cmbgrupa, "SELECT grupa_id, nazwa FROM for_rejestry_grupy ORDER BY nazwa", "(brak)", "0");


            // The LEFT JOIN keeps documents that have no group. COALESCE turns their missing group
            // name into an empty string, so the label becomes " / name" instead of being lost in
            // the concatenation.
            string sqldok = "SELECT d.dok_id, COALESCE(g.nazwa,'') + ' / ' +  d.nazwa as dnazwa FROM slo_dokumenty AS d LEFT JOIN slo_dokumenty_grupy AS g ON d.grupa_id = g.grupa_id " +
                              " ORDER BY dnazwa";
            FunBaza.CheckListBoxPopulate(lstdok, sqldok, "");

            Odczyt(akt_idrej);
            // A register with no stored separator gets "/". Setting the text also fires
            // cmbsepar_TextChanged, which redraws the preview.
            if (cmbsepar.Text.Length == 0)
            {
                cmbsepar.Text = "/";
            }


            // Odczyt always checks one option when it reads a row, so this default applies only
            // when no row was read. The register then resets its number every year.
            if (rbzermies.Checked == false && rbzerrok.Checked == false && rbzernigdy.Checked == false && rbzerdzien.Checked == false)
            {
                rbzerrok.Checked = true;
            }

            Cursor.Current = Cursors.Default;
        }



        //Odczyt z bazy danych
        private void Odczyt(int par_idrej)
        {
            // The id is an int, so only digits are concatenated into the query.
            string zapytanie = "SELECT * FROM for_rejestry WHERE rej_id = " + par_idrej.ToString();
            OleDbDataReader dbR = FunBaza.ExecuteReader(zapytanie);
            // If no reader comes back or no row matches, the controls keep the values that Load
            // put in them.
            if (dbR != null)
            {
                if (dbR.Read() == true)
                {
                    txtnazwa.Text = dbR["nazwa"].ToString();
                    txtsymbol.Text = dbR["symbol"].ToString();

                    FunBaza.ComboBoxSetValue(cmbgrupa, dbR["grupa_id"].ToString());

                    FunBaza.CheckListBoxSetCheckedValue(lstdok, dbR["dokumenty"].ToString());

                    // The separator is set before the template is split, and the same stored value
                    // is passed to UstawSkladnikiNumeru as the split character.
                    cmbsepar.Text = dbR["numer_separator"].ToString();

                    UstawSkladnikiNumeru(dbR["numer_szablon"].ToString(), dbR["numer_separator"].ToString());

                    // "D" maps to daily, "M" to monthly and "R" to yearly reset. Any other value,
                    // including an empty one, maps to "never".
                    if (dbR["numer_zerowanie"].ToString() == "D")
                    {
                        rbzerdzien.Checked = true;
                    }
                    else if (dbR["numer_zerowanie"].ToString() == "M")
                    {
                        rbzermies.Checked = true;
                    }
                    else if (dbR["numer_zerowanie"].ToString() == "R")
                    {
                        rbzerrok.Checked = true;
                    }
                    else
                    {
                        rbzernigdy.Checked = true;
                    }


                    cbAutoNumer.Checked = FunBaza.ToBoolean(dbR["numer_auto"]);
                    cbblokada.Checked = FunBaza.ToBoolean(dbR["blokada"]);
                    cbnumedycja.Checked = FunBaza.ToBoolean(dbR["numer_edycja"]);
                }
                dbR.Close();
            }
        }


        //Ustawienie wartości składników numeru
        private void UstawSkladnikiNumeru(string par_szablon, string par_separator)
        {
            // Splits the template into components in a cascade. Each later block runs only while
            // the previous IndexOf found the separator at a position above zero. For
            // "Rok[4]/Numer[5]" with "/", x is 6, so cmbsklad1 gets "Rok[4]" and the rest is
            // "Numer[5]". That rest has no separator, so it goes to cmbsklad2 and the remaining
            // blocks are skipped. With an empty separator, IndexOf returns 0 and no combo is
            // filled.
            string skladnik = "";
            int x = par_szablon.IndexOf(par_separator);
            // No separator at all: the whole non-empty template is a single component.
            if (x < 0 & par_szablon.Length > 0)
            {
                cmbsklad1.Text = par_szablon;
            }
            if (x > 0)
            {
                skladnik = par_szablon.Substring(0, x);
                cmbsklad1.Text = skladnik;
                par_szablon = par_szablon.Substring(x + 1);
                x = par_szablon.IndexOf(par_separator);
                if (x < 0 & par_szablon.Length > 0)
                {
                    cmbsklad2.Text = par_szablon;
                }
            }

            if (x > 0)
            {
                skladnik = par_szablon.Substring(0, x);
                cmbsklad2.Text = skladnik;
                par_szablon = par_szablon.Substring(x + 1);
                x = par_szablon.IndexOf(par_separator);
                if (x < 0 & par_szablon.Length > 0)
                {
                    cmbsklad3.Text = par_szablon;
                }
            }

            if (x > 0)
            {
                skladnik = par_szablon.Substring(0, x);
                cmbsklad3.Text = skladnik;
                par_szablon = par_szablon.Substring(x + 1);
                x = par_szablon.IndexOf(par_separator);
                if (x < 0 & par_szablon.Length > 0)
                {
                    cmbsklad4.Text = par_szablon;
                }
            }

            if (x > 0)
            {
                skladnik = par_szablon.Substring(0, x);
                cmbsklad4.Text = skladnik;
                par_szablon = par_szablon.Substring(x + 1);
                x = par_szablon.IndexOf(par_separator);
                if (x < 0 & par_szablon.Length > 0)
                {
                    cmbsklad5.Text = par_szablon;
                }
            }

            if (x > 0)
            {
                skladnik = par_szablon.Substring(0, x);
                cmbsklad5.Text = skladnik;
                par_szablon = par_szablon.Substring(x + 1);
                x = par_szablon.IndexOf(par_separator);
                if (x < 0 & par_szablon.Length > 0)
                {
                    cmbsklad6.Text = par_szablon;
                }
            }


        }



        //Zapis rejestru
        private void butZapisz_Click(object sender, EventArgs e)
        {
            // When Zapisz returns false the dialog stays open, so the user can correct the data.
            if (Zapisz(akt_idrej) == true)
            {
                Close();
                DialogResult = DialogResult.OK;
            }
        }



        //Wyjście bez zapisywania
        private void butAnuluj_Click(object sender, EventArgs e)
        {
            // Button sets the form's DialogResult to its own Cancel value before raising Click.
            // This handler then overwrites it, so the caller receives Ignore, also when the user
            // presses Escape.
            DialogResult = DialogResult.Ignore;
        }




        /// <summary>
        /// Validates the symbol and the numbering definition, then saves. It returns false, without
        /// saving, on the first failed check.
        /// </summary>
        private bool Zapisz(int par_idkan)
        {
            if (txtsymbol.Text.Length == 0)
            {
                MessageBox.Show(this, "Wprowadź symbol rejestru. Symbol może być używany przy tworzeniu numeru rejestru.", "Błąd danych rejestru",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtsymbol.Focus();
                return false;
            }

            // The preview text is the validity signal: every invalid definition makes
            // PrzykladoweNumery return a message that starts with "Błąd". Index 1 selects the
            // numbering tab, because tabDokumenty was added to tabDef first.
            if (txtnumery.Text.IndexOf("Błąd", 0) >= 0)
            {
                MessageBox.Show(this, "Błędna definicja numeracji dokumentów w rejestrze. Zmień sposób numeracji i spróbuj ponownie", "Błąd danych rejestru",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                tabDef.SelectedIndex = 1;
                cmbsklad1.Focus();
                return false;
            }



            Cursor.Current = Cursors.WaitCursor;

            string xDokumenty = FunBaza.CheckListBoxGetCheckedValue(lstdok);
            // Joined template without its trailing separator, stored by the last successful
            // preview.
            string szablon = txtnumery.Tag.ToString();
            string zerowanie = "";
            if (rbzerdzien.Checked == true)
            {
                zerowanie = "D";
            }
            else if (rbzermies.Checked == true)
            {
                zerowanie = "M";
            }
            else if (rbzerrok.Checked == true)
            {
                zerowanie = "R";
            }
            else
            {
                zerowanie = "N";
            }
            // Text values are quoted with their single quotes doubled. Convert.ToInt32 turns each
            // checkbox into 0 or 1.
            string strSQL = "UPDATE for_rejestry SET " +
                " nazwa = '" + txtnazwa.Text.Replace("'", "''") + "'" +
                " ,symbol = '" + txtsymbol.Text.Replace("'", "''") + "'" +
                " ,grupa_id = " + FunSys.PodstawNullNumber(cmbgrupa.SelectedValue, "0") +
                " ,dokumenty = '" + xDokumenty.Replace("'", "''") + "'" +
                " ,numer_szablon = '" + szablon.Replace("'", "''") + "'" +
                " ,numer_separator = '" + cmbsepar.Text.Replace("'", "''") + "'" +
                " ,numer_zerowanie = '" + zerowanie + "'" +
                " ,numer_edycja = " + Convert.ToInt32(cbnumedycja.Checked) +
                " ,numer_auto = " + Convert.ToInt32(cbAutoNumer.Checked) +
                " ,blokada = " + Convert.ToInt32(cbblokada.Checked) +

            " WHERE rej_id = " + par_idkan.ToString();

            if (FunBaza.ExecuteNonQuery(strSQL) == false)
            {
                return false;
            }
            Cursor.Current = Cursors.Default;


            return true;
        }



        /// <summary>
        /// These TextChanged and CheckedChanged handlers, including rbzerdzien_CheckedChanged at
        /// the end, all rebuild the preview, which also refreshes txtnumery.Tag.
        /// </summary>
        private void cmbsklad1_TextChanged(object sender, EventArgs e)
        {
            txtnumery.Text = PrzykladoweNumery();
        }

        private void cmbsklad2_TextChanged(object sender, EventArgs e)
        {
            txtnumery.Text = PrzykladoweNumery();
        }

        private void cmbsklad3_TextChanged(object sender, EventArgs e)
        {
            txtnumery.Text = PrzykladoweNumery();
        }

        private void cmbsklad4_TextChanged(object sender, EventArgs e)
        {
            txtnumery.Text = PrzykladoweNumery();
        }

        private void cmbsklad5_TextChanged(object sender, EventArgs e)
        {
            txtnumery.Text = PrzykladoweNumery();
        }

        private void cmbsklad6_TextChanged(object sender, EventArgs e)
        {
            txtnumery.Text = PrzykladoweNumery();
        }

        private void cmbsepar_TextChanged(object sender, EventArgs e)
        {
            txtnumery.Text = PrzykladoweNumery();
        }

        private void rbzermies_CheckedChanged(object sender, EventArgs e)
        {
            txtnumery.Text = PrzykladoweNumery();
        }

        private void rbzerrok_CheckedChanged(object sender, EventArgs e)
        {
            txtnumery.Text = PrzykladoweNumery();
        }

        private void rbzernigdy_CheckedChanged(object sender, EventArgs e)
        {
            txtnumery.Text = PrzykladoweNumery();
        }


        /// <summary>
        /// Joins every non-empty component followed by the separator and checks the result. It
        /// returns either an error message or a comma-separated list of sample numbers. Tag is
        /// cleared first and set again only at the end, so after any error it stays empty.
        /// </summary>
        private string PrzykladoweNumery()
        {
            txtnumery.Tag = "";
            if (cmbsepar.Text.Length == 0)
            {
                return "Błąd definicji. Wymagany jest separator składników numeru.";
            }
            string szablon = "";
            if (cmbsklad1.Text.Length > 0)
            {
                szablon = szablon + cmbsklad1.Text + cmbsepar.Text;
            }
            if (cmbsklad2.Text.Length > 0)
            {
                szablon = szablon + cmbsklad2.Text + cmbsepar.Text;
            }
            if (cmbsklad3.Text.Length > 0)
            {
                szablon = szablon + cmbsklad3.Text + cmbsepar.Text;
            }
            if (cmbsklad4.Text.Length > 0)
            {
                szablon = szablon + cmbsklad4.Text + cmbsepar.Text;
            }
            if (cmbsklad5.Text.Length > 0)
            {
                szablon = szablon + cmbsklad5.Text + cmbsepar.Text;
            }
            if (cmbsklad6.Text.Length > 0)
            {
                szablon = szablon + cmbsklad6.Text + cmbsepar.Text;
            }

            // The list item "Numer[n]" must be edited into a digit count, because PrzykladowyNumer
            // only handles widths 3 to 9.
            if (szablon.IndexOf("[n]", 0) > 0)
            {
                return "Błąd definicji. Zamiast n podaj liczbę cyfr numeru. n może być z zakresu od 3 do 9.";
            }

            // True when no component is set, since the template is then empty.
            if (szablon.Replace(cmbsepar.Text, "").Length == 0)
            {
                return "Błąd definicji. Ustaw składniki numeru.";
            }

            // Each reset period needs a matching date component: a monthly reset needs Miesiąc, a
            // yearly reset needs Rok of either width, and a daily reset needs Dzień.
            if (rbzermies.Checked == true & szablon.IndexOf("Miesiąc", 0) < 0)
            {
                return "Błąd definicji. Jeżeli numer zerowany jest na początku każdego miesiąca to numer musi zawierać składnik Miesiąc[2].";
            }

            if (rbzerrok.Checked == true & szablon.IndexOf("Rok", 0) < 0)
            {
                return "Błąd definicji. Jeżeli numer zerowany jest na początku każdego roku to numer musi zawierać składnik Rok.";
            }

            if (rbzerdzien.Checked == true & szablon.IndexOf("Dzień", 0) < 0)
            {
                return "Błąd definicji. Jeżeli numer zerowany jest w każdym dniu to numer musi zawierać składnik Dzień[2].";
            }

            // Three samples use today's date. The reset option then adds more: under "never" the
            // count goes on to 4 and 5, while the other options restart at 1 or 2 on later days,
            // months or years.
            string wynik = PrzykladowyNumer(szablon, 1, DateTime.Today) + ", ";
            wynik = wynik + PrzykladowyNumer(szablon, 2, DateTime.Today) + ", ";
            wynik = wynik + PrzykladowyNumer(szablon, 3, DateTime.Today) + ", ";

            if (rbzernigdy.Checked == true)
            {
                wynik = wynik + PrzykladowyNumer(szablon, 4, DateTime.Today) + ", ";
                wynik = wynik + PrzykladowyNumer(szablon, 5, DateTime.Today) + ", ";
            }
            if (rbzerdzien.Checked == true)
            {
                wynik = wynik + PrzykladowyNumer(szablon, 1, DateTime.Now.AddDays(1)) + ", ";
                wynik = wynik + PrzykladowyNumer(szablon, 2, DateTime.Now.AddDays(1)) + ", ";
                wynik = wynik + PrzykladowyNumer(szablon, 3, DateTime.Now.AddDays(1)) + ", ";
                wynik = wynik + PrzykladowyNumer(szablon, 1, DateTime.Now.AddDays(2)) + ", ";
                wynik = wynik + PrzykladowyNumer(szablon, 2, DateTime.Now.AddDays(3)) + ", ";
            }
            if (rbzermies.Checked == true)
            {
                wynik = wynik + PrzykladowyNumer(szablon, 1, DateTime.Now.AddMonths(1)) + ", ";
                wynik = wynik + PrzykladowyNumer(szablon, 2, DateTime.Now.AddMonths(1)) + ", ";
                wynik = wynik + PrzykladowyNumer(szablon, 1, DateTime.Now.AddMonths(2)) + ", ";
            }
            if (rbzerrok.Checked == true)
            {
                wynik = wynik + PrzykladowyNumer(szablon, 1, DateTime.Now.AddYears(1)) + ", ";
                wynik = wynik + PrzykladowyNumer(szablon, 2, DateTime.Now.AddYears(1)) + ", ";
                wynik = wynik + PrzykladowyNumer(szablon, 1, DateTime.Now.AddYears(2)) + ", ";
            }

            // cmbsepar.MaxLength is 1, so dropping one character removes the trailing separator.
            // For example, "Rok[4]/Numer[5]/" becomes "Rok[4]/Numer[5]".
            txtnumery.Tag = szablon.Substring(0, szablon.Length - 1);
            return wynik;
        }


        /// <summary>
        /// Replaces each component name with a sample value. Fixed-width numbers take the last k
        /// characters of the zero-padded number: for par_numer 7, "Numer[5]" becomes "00007". The
        /// widths must be replaced before plain "Numer", or "Numer[5]" would turn into "7[5]".
        /// </summary>
        private string PrzykladowyNumer(string par_szablon, int par_numer, DateTime par_data)
        {
            string wynik;
            string numer = "0000000000" + par_numer.ToString();
            wynik = par_szablon;
            wynik = wynik.Replace("Numer[3]", numer.Substring(numer.Length - 3));
            wynik = wynik.Replace("Numer[4]", numer.Substring(numer.Length - 4));
            wynik = wynik.Replace("Numer[5]", numer.Substring(numer.Length - 5));
            wynik = wynik.Replace("Numer[6]", numer.Substring(numer.Length - 6));
            wynik = wynik.Replace("Numer[7]", numer.Substring(numer.Length - 7));
            wynik = wynik.Replace("Numer[8]", numer.Substring(numer.Length - 8));
            wynik = wynik.Replace("Numer[9]", numer.Substring(numer.Length - 9));
            wynik = wynik.Replace("Numer", par_numer.ToString());
            wynik = wynik.Replace("Dzień[2]", par_data.ToString("dd"));
            wynik = wynik.Replace("Miesiąc[2]", par_data.ToString("MM"));
            wynik = wynik.Replace("Rok[4]", par_data.Year.ToString());
            // The four-digit year loses its first two digits.
            wynik = wynik.Replace("Rok[2]", par_data.Year.ToString().Substring(2));

            // Text components are shown as fixed three-letter sample values.
            wynik = wynik.Replace("Komórka", "KOM");
            wynik = wynik.Replace("Pracownik", "PRA");
            wynik = wynik.Replace("Rejestr", "REJ");
            wynik = wynik.Replace("Dokument", "DOK");

            // Removes the single separator that follows the last component in the template.
            if (wynik.Length > 0 && wynik.Substring(wynik.Length - 1) == cmbsepar.Text)
            {
                wynik = wynik.Substring(0, wynik.Length - 1);
            }

            return wynik;
        }

        /// <summary>
        /// Shown fires after Load, so the wait cursor set in Load is reset once the dialog appears.
        /// </summary>
        private void dlgWlasRejestr_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        private void butDefiniuj_Click(object sender, EventArgs e)
        {
            Form dlgListaGrupyRejestrow;
            dlgListaGrupyRejestrow = new dlgLista(ParBaza.BazaPolaczenie, 1, true);
            dlgListaGrupyRejestrow.ShowDialog();
            dlgListaGrupyRejestrow.Dispose();
        }

        private void rbzerdzien_CheckedChanged(object sender, EventArgs e)
        {
            txtnumery.Text = PrzykladoweNumery();
        }
    }
}
