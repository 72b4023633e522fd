/*
 * Searches the rows of a DataGridView handed in by a host form for a text, either in one chosen
 * column or in every cell of a row, and marks hits by selecting rows. The constructor stores the
 * host panel, parent form and grid; Load styles the toolbar and calls GridOdczyt, which fills the
 * column list and sets start_kol. Each search click resumes from the selected row, using
 * ost_znaleziony to step past the previous hit and cbPoczatek to restart from row 0. The close
 * button goes through ZasobnikUsun, which closes the tagged form in the host panel, hides the
 * panel and notifies the parent form chosen by its Name.
 */
using System;
using System.Windows.Forms;

namespace DMSForms
{
    public partial class panZnajdz : Form
    {
        #region definicja zmiennych
        /// <summary>
        /// Row index of the latest match, -1 until the first hit; butSzukaj_Click compares it with
        /// the selected row so the same row is not reported twice.
        /// </summary>
        private int ost_znaleziony = -1;
        #endregion

        #region panZnajdz
        /// <summary>
        /// Fields are set before InitializeComponent; the grid can later be swapped through
        /// GridOdczyt.
        /// </summary>
        public panZnajdz(Panel par_zasobnik, Form par_parent, DataGridView par_grid)
        {

            akt_zasobnik = par_zasobnik; akt_grid = par_grid; akt_parent = par_parent;

            InitializeComponent();

        }
        #endregion

        #region panZnajdz_Load
        private void panZnajdz_Load(object sender, System.EventArgs e)
        {

            FunSys.ToolboxSetStyle(this.toolZnajdz);

            GridOdczyt(this.akt_grid);

        }
        #endregion

        #region GridOdczyt
        /// <summary>
        /// Public so a host can point the panel at another grid; it rebuilds the column list each
        /// time. Entry 0 has Value "all", or an empty Value when there is no grid; both make
        /// butSzukaj_Click test every cell of a row.
        /// </summary>
        public void GridOdczyt(DataGridView par_grid)
        {

            this.akt_grid = par_grid;

            string lista_kol = "";

            this.cmbKolumna.Items.Clear();

            // pusto
            if (par_grid == null)
            {
                this.cmbKolumna.Items.Add(new CmbItmStr("", "(brak tablicy)"));
                return;
            }

            this.cmbKolumna.Items.Add(new CmbItmStr("all", "(wszystkie kolumny)"));

            // trzeba zidentyfikować pierwszą widzialną kolumnę, od niej zaczynamy poszukiwania
            start_kol = 0;

            foreach (DataGridViewColumn s in akt_grid.Columns)
            {

                // s.Visible sprawdza, czy właściwość Visible jest ustawiona na 'true'
                // IndexOf(s.Name) < 0 sprawdza, czy nazwa kolumny nie jest już na liście
                if (lista_kol.IndexOf(s.Name) < 0 && s.Visible == true) 
                {

                    // Ta część kodu zostanie wykonana tylko dla widocznych kolumn,
                    // napotykając pierwszą widoczną kolumnę:
                    if (start_kol==0)
                    {
                        start_kol = s.Index;
                    }

                    this.cmbKolumna.Items.Add(new CmbItmStr(s.Name, s.HeaderText));

                }

            }
            // Selecting entry 0 ensures SelectedItem is set, since butSzukaj_Click casts it and
            // reads its Value without a check.
            this.cmbKolumna.SelectedIndex = 0;

        }
        #endregion

        // ----------------------
        #region butSzukaj_Click
        private void butSzukaj_Click(object sender, System.EventArgs e)
        {

            // Clears the message from the previous search.
            labWynik.Text = "";

            if (this.txtSzukaj.Text.Length == 0)
            {
                this.txtSzukaj.Focus(); return;
            }

            string szukaj = this.txtSzukaj.Text;
            Boolean znaleziony = false;

            // Start at the first selected row, or row 0 when nothing is selected.
            int wiersz_p = 0;
            if (akt_grid.SelectedRows.Count > 0)
            {
                wiersz_p = akt_grid.SelectedRows[0].Index;
            }

            // przypadek startu od 1 wiersza:
            if (this.cbPoczatek.Checked == true)
            {
                wiersz_p = 0;
            }
            // korekta przypadku: szukaj wszędzie i znaleziony element jest poprzedni:
            if (wiersz_p == ost_znaleziony)
            {
                // Example: a hit on row 4 left row 4 selected and ost_znaleziony at 4, so this
                // click starts at row 5.
                wiersz_p++;
            }

            // przypadek startu od 1 wiersza:
            if (this.cbPoczatek.Checked == true)
            {
                // Repeated after the step so that, when ost_znaleziony is 0, a restart from the
                // top still begins at row 0 rather than 1.
                wiersz_p = 0;
            }

            // 'un-select' all rows
            foreach (DataGridViewRow row in akt_grid.SelectedRows)
                row.Selected = false;

            // Example: with 10 rows and a hit on row 9, the step gives 10, which is clamped back
            // to 9.
            if (wiersz_p > akt_grid.Rows.Count - 1)
            {
                wiersz_p = akt_grid.Rows.Count - 1;
            }

            // An empty grid gives -1 here and skips the scan.
            if (wiersz_p >= 0)
            {

                // If the cell in start_kol is hidden, start_kol moves right to a visible one; with
                // none left the click ends silently. The moved value is kept for later clicks.
                if (akt_grid[start_kol, wiersz_p].Visible == false)
                {

                    do
                    {
                        if (start_kol < akt_grid.Columns.Count - 1)
                        {
                            start_kol++;
                        }
                        else
                        {
                            return;
                        }
                    }
                    while (akt_grid[start_kol, wiersz_p].Visible == false);

                }

                do
                {

                    // The row is selected first because the tests below read its cells through
                    // SelectedRows[0].
                    akt_grid.Rows[wiersz_p].Selected = true;
                    if (this.cbWszystkie.Checked == false)
                    {
                        // Only single-find mode moves the current cell, which brings the row into
                        // view.
                        akt_grid.CurrentCell = akt_grid[start_kol, wiersz_p];
                    }

                    // określ zawartość pola w wyszukiwanej kolumnie i przeszukaj ją
                    CmbItmStr x = (CmbItmStr)(this.cmbKolumna.SelectedItem);
                    string wybrana_kol = x.Value.ToString();
                    // A named column tests just that cell; "all" or an empty Value falls to the
                    // loop over all cells.
                    if (wybrana_kol.Length > 0 & wybrana_kol != "all")
                    {

                        DataGridViewCell komorka = akt_grid.SelectedRows[0].Cells[wybrana_kol];
                        string text = Convert.ToString(komorka.Value);

                        // ignoruj wielkość liter lub nie
                        if (this.cbRozrozniaj.Checked == false)
                        {
                            // Case is ignored by upper-casing both sides; szukaj stays upper-cased
                            // for the following rows.
                            text = text.ToUpper();
                            szukaj = szukaj.ToUpper();
                        }

                        // Substring match anywhere in the cell text, so "ab" matches "xabc".
                        if (text.IndexOf(szukaj) >= 0)
                        {
                            ost_znaleziony = wiersz_p;
                            znaleziony = true;
                        }
                    }
                    // jeżeli kolumny nie wskazano sprawdź wszystkie kolumny:
                    else
                    {
                        // The first matching cell is enough to mark the row.
                        foreach (DataGridViewCell komorka in akt_grid.SelectedRows[0].Cells)
                        {

                            string text = Convert.ToString(komorka.Value);

                            // ignoruj wielkość liter lub nie
                            if (this.cbRozrozniaj.Checked == false)
                            {
                                text = text.ToUpper();
                                szukaj = szukaj.ToUpper();
                            }

                            if (text.IndexOf(szukaj) >= 0)
                            {
                                ost_znaleziony = wiersz_p;
                                znaleziony = true;
                                break;
                            }
                        }
                    }

                    // In find-all mode, matching rows stay selected and znaleziony is reset so the
                    // loop continues; unmatched rows are unselected. Only a hit on the last row
                    // leaves znaleziony true.
                    if (this.cbWszystkie.Checked == true)
                    {
                        if (znaleziony == false)
                        {
                            akt_grid.Rows[wiersz_p].Selected = false;
                        }
                        else
                        // znaleziono ostatni wiersz, koniec szukania
                        if (wiersz_p == akt_grid.Rows.Count - 1)
                        {
                            akt_grid.Rows[wiersz_p].Selected = true;
                        }
                        else
                            znaleziony = false;
                    }

                    // The loop ends on a hit in single-find mode or after the last row.
                    wiersz_p += 1;

                }
                while (znaleziony == false && wiersz_p < akt_grid.Rows.Count);

            }
            
                // The scan ran past the last row without a match on it. In find-all mode only a
                // match on the last row stops the message. The next click restarts from the top.
                if (wiersz_p == akt_grid.Rows.Count && znaleziony == false)
            {

                this.labWynik.Text = "nie znaleziono";

                if (znaleziony == false)
                {
                    // wiersz_p - 1 is the last row tested; it was selected when tested and did not
                    // match.
                    akt_grid.Rows[wiersz_p - 1].Selected = false;
                }

                this.cbPoczatek.Checked = true;

            }

            if (znaleziony == true)
            {
                // After a hit, the next click continues below it; after a hit on the last row it
                // restarts from the top.
                this.cbPoczatek.Checked = wiersz_p == akt_grid.Rows.Count;
            }

        }
        #endregion
        #region toolStripButton2_Click
        private void toolStripButton2_Click(object sender, System.EventArgs e)
        {

            Close();

        }
        #endregion

        // ---------------> kod pomocniczy opcji:
#region toolSzukajLewo_Click
private void toolSzukajLewo_Click(object sender, System.EventArgs e)
        {

            mdiMenu mdiMenu = (mdiMenu)akt_zasobnik.Parent;

        }
        #endregion

        #region butZnajdzZamknij_Click
        /// <summary>
        /// Removes this panel from the host using the option name "znajdz".
        /// </summary>
        private void butZnajdzZamknij_Click(object sender, System.EventArgs e)
        {

           this.ZasobnikUsun("znajdz");

        }
        #endregion

        #region ZasobnikUsun
        /// <summary>
        /// Does nothing when the host panel is empty. Otherwise it closes the first child whose Tag
        /// text equals opcja (the cast requires that child to be a Form), hides the panel, and
        /// calls ZamknijPanel on the parent.
        /// </summary>
        private void ZasobnikUsun(string opcja)
        {

            if (akt_zasobnik.Controls.Count > 0)
            {
                
                foreach(Control control in akt_zasobnik.Controls)
                {
                    if(control.Tag != null && control.Tag.ToString() == opcja)
                    {
                        Form form = (Form)control;
                        form.Close();                        
                        break;
                    }
                }

                this.akt_zasobnik.Visible = false;

                karFORMS forms;
                // The parent type is picked from its Name, so the cast relies on the Name matching
                // the form class; a parent with none of the four names gets no call.
                if (akt_parent.Name == "karFORMS")
                {
                    forms = (karFORMS)akt_parent; forms.ZamknijPanel(opcja, "znajdz");
                }

                this.akt_zasobnik.Visible = false;

                karSWKON swkon;
                if (akt_parent.Name == "karSWKON")
                {
                    swkon = (karSWKON)akt_parent; swkon.ZamknijPanel(opcja, "znajdz");
                }

                karSWPRZ swprz;
                if (akt_parent.Name == "karSWPRZ")
                {
                    swprz = (karSWPRZ)akt_parent; swprz.ZamknijPanel(opcja, "znajdz");
                }

                karWIDOK widok;
                if (akt_parent.Name == "karWIDOK")
                {
                    widok = (karWIDOK)akt_parent; widok.ZamknijPanel(opcja, "znajdz");
                }

            }

        }
        #endregion

    }

}
