/*
 * Edits an existing db_users row and that user's rows in db_users_dostep through a dialog. Load
 * fills the combo boxes first, and then Odczyt fills the fields and eight check lists spread over
 * the tabs. Zapisz validates the input, updates the user row and upserts one access row per list.
 * Each access row pairs a dostep string with an uprawnienia string. dostep is either a comma list
 * of checked row ids or a blanket marker such as "wszystkie" or "grupa". uprawnienia holds per-id
 * suffix codes or a single blanket word. The list, check box and context menu handlers keep each
 * row's second column and the blanket boxes in step, because Zapisz reads only those texts and
 * check states back. Two flags are set by change events and cleared at the end of Odczyt; they
 * decide whether the password is re-encoded and whether FunProg.AktualizujDokumenty runs after
 * saving.
 */
namespace DMSForms
{
    using System;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Construct it with the user_id to edit. The row is read in the Load handler, not in the
    /// constructor. Zapisz only ever issues an UPDATE against db_users for that id; INSERTs go only
    /// to db_users_dostep.
    /// </summary>
    public class dlgWlasUser : Form
    {
        private IContainer components;
        /// <summary>
        /// dostep value of the slo_dokumenty access row. Odczyt loads it, and tabWstrej_Enter
        /// replaces it with the currently checked document ids before each rebuild, so checks
        /// survive rebuilding the list.
        /// </summary>
        private string akt_dosdok = "";
        /// <summary>
        /// user_id of the edited row; every read and every save in the dialog is keyed by it.
        /// </summary>
        private int akt_idoso;
        /// <summary>
        /// Raised by any text change in either password box and cleared at the end of Odczyt. Only
        /// when it is true does Zapisz compare the two boxes, ask about an empty password and
        /// re-encode haslo.
        /// </summary>
        private bool akt_zmiana_hasla;
        /// <summary>
        /// uprawnienia of the slo_dokumenty row. It is read once by Odczyt and passed back
        /// unchanged on every rebuild of the document list.
        /// </summary>
        private string akt_uprdok = "";
        private Button butAnuluj;
        private Button butemail;
        private Button butZapisz;
        private ColumnHeader coldostep;
        private ColumnHeader colnazwa;
        private CheckBox cbadmin;
        private CheckBox cbblokada;
        private CheckBox cbdok_mail_end;
        private CheckBox cbdok_mail_ma;
        private CheckBox cbDoBezAkcept;
        private CheckBox cbDokWszystkie;
        private CheckBox cbDoWszyscy;
        private CheckBox cbOdWszyscy;
        private CheckBox cbRejWszystkie;
        private CheckBox cbUrlopDefGrupa;
        private CheckBox cbUrlopDefWszyscy;
        private CheckBox cbUrlopGrupa;
        private CheckBox cbUrlopWszyscy;
        private CheckBox cbUzytNadrzedny;
        private CheckBox cbUzytWszyscy;
        private CheckBox cbukryj;
        private CheckBox cbWprowObce;
        private CheckBox cbWprowWlasne;
        private CheckBox cbWprowWszystkie;
        private CheckBox cbwirtualny;
        private CheckBox cbzmianaprze;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ComboBox cmbbspu;
        private ComboBox cmbbspu2;
        private ComboBox cmbbspu3;
        private ComboBox cmbkomorka;
        private ComboBox cmbkonu;
        private ContextMenuStrip menuDo;
        private ToolStripMenuItem contextMenuDoAkceptacja;
        private ToolStripMenuItem contextMenuDoBezAkcept;
        private ToolStripMenuItem contextMenuDoBrak;
        private ContextMenuStrip menuPoziom;
        private ToolStripMenuItem menuWprowObce;
        private ToolStripMenuItem menuWprowWlasne;
        private ToolStripMenuItem menuWprowWszystkie;
        private ContextMenuStrip menuUzyt;
        private ToolStripMenuItem StripMenuItemNadrzedny;
        private ToolStripMenuItem StripMenuItemRownoprawny;
        private ToolStripMenuItem StripMenuItemUzytBrak;
        private TabControl tabDostep;
        private TabPage tabDo;
        private TabPage tabOd;
        private TabPage tabOgolne;
        private TabPage tabRejestry;
        private TabPage tabUrlop;
        private TabPage tabUzytkownicy;
        private TabPage tabWprowadzanie;
        private TabPage tabWstrej;
        private TextBox txtemail;
        private TextBox txthaslo;
        private TextBox txthaslo2;
        private TextBox txtidoso;
        private TextBox txtlogin;
        private TextBox txtnazwa;
        private TextBox txtpokoj_nr;
        private TextBox txtstanowisko;
        private TextBox txtsymbol;
        private TextBox txttelefon_kom;
        private TextBox txttelefon_wew;
        private TextBox txtuwagi;
        private ToolStripMenuItem ToolStripMenuItemBrak;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label labKomorka;
        private Label labNazwa;
        private Label labNrrej;
        private Label labSymbol;
        private Label labsymbolkom;
        private Label labUwagi;
        private Label labWprowadzanie;
        private ListView lstDo;
        private ListView lstOd;
        private ListView lstUrlop;
        private ListView lstUrlopDef;
        private ListView lstUzytkownicy;
        private ListView lstRejestry;
        private ListView lstDokumenty;
        private ListView lstWprowadzanie;
        /// <summary>
        /// Raised by a selection change in any of the four supervisor and controller combo boxes,
        /// and cleared as the last step of Odczyt so that selections made while loading do not
        /// count. When it is true, Zapisz ends with FunProg.AktualizujDokumenty.
        /// </summary>
        private bool zmiana_przelozeni;

        /// <summary>
        /// Only the Designer controls are built here; no database query runs until the Load event.
        /// </summary>
        public dlgWlasUser(int par_idoso)
        {
            this.InitializeComponent();
            this.akt_idoso = par_idoso;
        }

        /// <summary>
        /// Setting DialogResult closes a form shown with ShowDialog; nothing is written to the
        /// database on this path.
        /// </summary>
        private void butAnuluj_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The dialog closes only when Zapisz returns true. When Zapisz returns false after a
        /// failed input check, a message has already been shown and the input stays in place. When
        /// the edited user is the one held in ParBaza.UserID, ParBaza.OdczytUser is called with
        /// ParBaza.UserLogin after closing.
        /// </summary>
        private void butZapisz_Click(object sender, EventArgs e)
        {
            if (this.Zapisz(this.akt_idoso))
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
                if (this.akt_idoso == ParBaza.UserID)
                {
                    ParBaza.OdczytUser(ParBaza.UserLogin);
                }
            }
        }

        /// <summary>
        /// Refuses a blocked login on a user with the administrator flag by unchecking the box
        /// right away. That re-raises this handler with Checked false, which ends it. Odczyt
        /// assigns cbadmin before cbblokada, so a stored row with both flags shows this message
        /// while loading and comes up unblocked.
        /// </summary>
        private void cbblokada_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbblokada.Checked && this.cbadmin.Checked)
            {
                MessageBox.Show(this, "Nie możesz zablokować logowania użytkownikowi z uprawnieniami administratora. Zmień typ użytkownika i spróbuj ponownie. W bazie musi isnieć przynajmniej jeden użytkownik z uprawnieniami administratora.", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.cbblokada.Checked = false;
            }
        }

        /// <summary>
        /// Applies the blanket choice to the rows of lstDo that are already checked; unchecked rows
        /// keep "(brak)". It runs on MouseUp, after the click has toggled the box, so checked2 is
        /// the new state. Code that assigns Checked, as lstDo_ItemChecked does, never raises it.
        /// </summary>
        private void cbDoBezAkcept_MouseUp(object sender, MouseEventArgs e)
        {
            bool checked2 = this.cbDoBezAkcept.Checked;
            foreach (ListViewItem item in this.lstDo.CheckedItems)
            {
                if (checked2)
                {
                    item.SubItems[1].Text = "Bez akceptacji";
                }
                else
                {
                    item.SubItems[1].Text = "Akceptacja";
                }
            }
        }

        /// <summary>
        /// Sets every row of lstDo to the box's new state. Each row whose state actually changes
        /// raises lstDo_ItemChecked, which resets that row's second column to "Akceptacja" or
        /// "(brak)".
        /// </summary>
        private void cbDoWszyscy_MouseUp(object sender, MouseEventArgs e)
        {
            int index;
            bool checked2 = this.cbDoWszyscy.Checked;
            for (index = 0; index < this.lstDo.Items.Count; index++)
            {
                this.lstDo.Items[index].Checked = checked2;
            }
        }

        /// <summary>
        /// Wired to the MouseUp of cbWprowWszystkie. It checks or unchecks every register row, and
        /// each changed row gets its label reset by lstWprowadzanie_ItemChecked.
        /// </summary>
        private void cbDosRejestry_MouseUp(object sender, MouseEventArgs e)
        {
            int index;
            bool checked2 = this.cbWprowWszystkie.Checked;
            for (index = 0; index < this.lstWprowadzanie.Items.Count; index++)
            {
                this.lstWprowadzanie.Items[index].Checked = checked2;
            }
        }

        /// <summary>
        /// Same pattern for lstOd, whose rows have no second column, so only check states change.
        /// </summary>
        private void cbOdWszyscy_MouseUp(object sender, MouseEventArgs e)
        {
            int index;
            bool checked2 = this.cbOdWszyscy.Checked;
            for (index = 0; index < this.lstOd.Items.Count; index++)
            {
                this.lstOd.Items[index].Checked = checked2;
            }
        }

        /// <summary>
        /// Same pattern for lstRejestry; those rows also carry no rights column.
        /// </summary>
        private void cbRejWszystkie_MouseUp(object sender, MouseEventArgs e)
        {
            int index;
            bool checked2 = this.cbRejWszystkie.Checked;
            for (index = 0; index < this.lstRejestry.Items.Count; index++)
            {
                this.lstRejestry.Items[index].Checked = checked2;
            }
        }

        /// <summary>
        /// Checks the rows whose user has the same grupa_id as the edited user and unchecks all
        /// others. When the box was cleared, it unchecks every row instead. UserGrupaID runs one
        /// query per row, hence the wait cursor. Example: the edited user is in group 4 and the
        /// rows belong to users in groups 4, 9 and 4; they end checked, unchecked, checked.
        /// OdczytUrlopDef also calls this with null arguments, which the method never reads.
        /// </summary>
        private void cbUrlopDefGrupa_MouseUp(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            bool checked2 = this.cbUrlopDefGrupa.Checked;
            int num = this.UserGrupaID(this.akt_idoso);
            for (int i = 0; i < this.lstUrlopDef.Items.Count; i++)
            {
                int userid = Convert.ToInt32(this.lstUrlopDef.Items[i].Tag);
                if ((this.UserGrupaID(userid) == num) && checked2)
                {
                    this.lstUrlopDef.Items[i].Checked = checked2;
                    continue;
                }
                this.lstUrlopDef.Items[i].Checked = false;
            }
            // The two blanket boxes of a list exclude each other here. Zapisz still prefers
            // "wszystkie" over "grupa" if both are set.
            this.cbUrlopDefWszyscy.Checked = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Checks or unchecks every row, then drops the group choice so that only one blanket
        /// marker is saved.
        /// </summary>
        private void cbUrlopDefWszyscy_MouseUp(object sender, MouseEventArgs e)
        {
            int index;
            bool checked2 = this.cbUrlopDefWszyscy.Checked;
            for (index = 0; index < this.lstUrlopDef.Items.Count; index++)
            {
                this.lstUrlopDef.Items[index].Checked = checked2;
            }
            this.cbUrlopDefGrupa.Checked = false;
        }

        /// <summary>
        /// Mirror of cbUrlopDefGrupa_MouseUp for lstUrlop. A stored "grupa" is not a list of ids,
        /// so OdczytUrlop calls this directly. That way the checks follow the users' group
        /// memberships at load time.
        /// </summary>
        private void cbUrlopGrupa_MouseUp(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            bool checked2 = this.cbUrlopGrupa.Checked;
            int num = this.UserGrupaID(this.akt_idoso);
            for (int i = 0; i < this.lstUrlop.Items.Count; i++)
            {
                int userid = Convert.ToInt32(this.lstUrlop.Items[i].Tag);
                if ((this.UserGrupaID(userid) == num) && checked2)
                {
                    this.lstUrlop.Items[i].Checked = checked2;
                    continue;
                }
                this.lstUrlop.Items[i].Checked = false;
            }
            this.cbUrlopWszyscy.Checked = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Checks or unchecks every row of lstUrlop and clears the group choice, as the lstUrlopDef
        /// version does.
        /// </summary>
        private void cbUrlopWszyscy_MouseUp(object sender, MouseEventArgs e)
        {
            int index;
            bool checked2 = this.cbUrlopWszyscy.Checked;
            for (index = 0; index < this.lstUrlop.Items.Count; index++)
            {
                this.lstUrlop.Items[index].Checked = checked2;
            }
            this.cbUrlopGrupa.Checked = false;
        }

        /// <summary>
        /// Relabels only the rows that are already checked. Zapisz saves the single word
        /// "nadrzędny" whenever this box is checked, whatever the per-row labels say.
        /// </summary>
        private void cbUzytNadrzedny_MouseUp(object sender, MouseEventArgs e)
        {
            bool checked2 = this.cbUzytNadrzedny.Checked;
            foreach (ListViewItem item in this.lstUzytkownicy.CheckedItems)
            {
                if (checked2)
                {
                    item.SubItems[1].Text = "Nadrzędny";
                }
                else
                {
                    item.SubItems[1].Text = "Równoprawny";
                }
            }
        }

        /// <summary>
        /// Checks or unchecks every user row. Rows whose state changes get "Równoprawny" or
        /// "(brak)" from lstUzytkownicy_ItemChecked. Rows that were already checked keep their
        /// label, including "Nadrzędny".
        /// </summary>
        private void cbUzytWszyscy_MouseUp(object sender, MouseEventArgs e)
        {
            int index;
            bool checked2 = this.cbUzytWszyscy.Checked;
            for (index = 0; index < this.lstUzytkownicy.Items.Count; index++)
            {
                this.lstUzytkownicy.Items[index].Checked = checked2;
            }
        }

        /// <summary>
        /// Labels each checked register row "Tylko obce", or "Wszystkie" when the box was cleared.
        /// When the box is checked, it then unchecks cbWprowWlasne, so this click leaves at most
        /// one restriction box set.
        /// </summary>
        private void cbWprowObce_MouseUp(object sender, MouseEventArgs e)
        {
            bool checked2 = this.cbWprowObce.Checked;
            foreach (ListViewItem item in this.lstWprowadzanie.CheckedItems)
            {
                if (checked2)
                {
                    item.SubItems[1].Text = "Tylko obce";
                }
                else
                {
                    item.SubItems[1].Text = "Wszystkie";
                }
            }
            if (this.cbWprowObce.Checked)
            {
                this.cbWprowWlasne.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of cbWprowObce_MouseUp with "Tylko własne"; checking it clears cbWprowObce.
        /// </summary>
        private void cbWprowWlasne_MouseUp(object sender, MouseEventArgs e)
        {
            bool checked2 = this.cbWprowWlasne.Checked;
            foreach (ListViewItem item in this.lstWprowadzanie.CheckedItems)
            {
                if (checked2)
                {
                    item.SubItems[1].Text = "Tylko własne";
                }
                else
                {
                    item.SubItems[1].Text = "Wszystkie";
                }
            }
            if (this.cbWprowWlasne.Checked)
            {
                this.cbWprowObce.Checked = false;
            }
        }

        /// <summary>
        /// Each of the four combo handlers only raises zmiana_przelozeni. Filling and selecting
        /// during loading raise them too, which is why Odczyt clears the flag as its last step.
        /// </summary>
        private void cmbbspu_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.zmiana_przelozeni = true;
        }

        private void cmbbspu2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.zmiana_przelozeni = true;
        }

        private void cmbkonu_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.zmiana_przelozeni = true;
        }

        private void cmbbspu3_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.zmiana_przelozeni = true;
        }

        /// <summary>
        /// Validates the input, then writes in a fixed order. The order is: password (only if
        /// edited), the db_users row, then the access rows for entry registers, full registers,
        /// preliminary documents, users, received-from, passed-to and both substitution lists. It
        /// returns false at the first failed check or at the first ExecuteNonQuery that reports
        /// failure. Each access row is upserted: an Exists query on user_id and tablica chooses
        /// between UPDATE and INSERT.
        /// </summary>
        private bool Zapisz(int par_idoso)
        {
            // An empty login or symbol stops the save before any query runs, and focus moves to
            // the offending box.
            if (this.txtlogin.Text.Length == 0)
            {
                MessageBox.Show(this, "Błędny login użytkownika. Wprowadź poprawne dane i spróbuj ponownie.", "Błąd danych użytkownika", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtlogin.Focus();
                return false;
            }
            if (this.txtsymbol.Text.Length == 0)
            {
                MessageBox.Show(this, "Użytkownik musi posiadać symbol. Wprowadź poprawne dane i spróbuj ponownie.", "Błąd danych użytkownika", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtsymbol.Focus();
                return false;
            }
            // The uniqueness test excludes the edited row itself, so saving an unchanged login or
            // symbol passes. Each apostrophe is doubled so that it stays inside the SQL literal:
            // a'b is sent as 'a''b'.
            string str = "SELECT * FROM db_users WHERE login = '" + this.txtlogin.Text.Replace("'", "''") + "' And user_id != " + par_idoso.ToString();
            if (FunBaza.Exists(str))
            {
                MessageBox.Show(this, "Użytkownik o loginie: " + this.txtlogin.Text + " istnieje już w bazie danych. Zmień login i spróbuj ponownie.", "Błąd danych użytkownika", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtlogin.Focus();
                return false;
            }
            str = "SELECT * FROM db_users WHERE symbol = '" + this.txtsymbol.Text.Replace("'", "''") + "' And user_id != " + par_idoso.ToString();
            if (FunBaza.Exists(str))
            {
                MessageBox.Show(this, "Użytkownik o symbolu: " + this.txtsymbol.Text + " istnieje już w bazie danych. Zmień symbol i spróbuj ponownie.", "Błąd danych użytkownika", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtsymbol.Focus();
                return false;
            }
            // Skipped unless a password box was edited after loading, so an untouched dialog
            // leaves haslo alone. Odczyt fills only txthaslo, so editing either box means both
            // must then be typed to match.
            if (this.akt_zmiana_hasla)
            {
                // The match test comes first: two empty boxes pass it, and then reach the
                // empty-password question below.
                if (this.txthaslo.Text != this.txthaslo2.Text)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(this, "Błędne hasło. Wprowadź dwukrotnie takie samo hasło.", "Błąd wprowadzania hasła", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txthaslo.Focus();
                    return false;
                }
                // An empty password is kept only after an explicit Yes; the question's default
                // button is No.
                if (this.txthaslo.Text.Length == 0)
                {
                    Cursor.Current = Cursors.Default;
                    if (MessageBox.Show(this, "Nie wprowadzono hasła użytkownika. Usunięcie hasła da możliwość logowania do programu wszystkim użytkownikom mającym dostęp do programu oraz uniemożliwi identyfikację użytkownika wprowadzającego dane. Chcesz usunąć hasło użytkownika (operacja niezalecana)?", "Usunięcie hasła", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        this.txthaslo.Focus();
                        return false;
                    }
                }
                // The encoding takes the login as its second input, so the value depends on the
                // login being saved. That is why txtlogin_TextChanged empties both password boxes
                // and so forces this branch whenever the login changes.
                string str3 = FunHas.HasloKoduj(this.txthaslo.Text, this.txtlogin.Text);
                string str4 = "UPDATE db_users SET haslo = '" + str3 + "' WHERE user_id = " + par_idoso.ToString();
                if (!FunBaza.ExecuteNonQuery(str4))
                {
                    return false;
                }
            }
            Cursor.Current = Cursors.WaitCursor;
            // Convert.ToByte turns each check box into 0 or 1. The group id goes through
            // FunSys.PodstawNullNumber with "0" as the second argument. Supervisor and controller
            // ids go through FunSys.PodstawNullStr with "null" as the second argument. Both
            // results are placed in the statement without quotes.
            string str2 = "UPDATE db_users SET login = '" + this.txtlogin.Text.Replace("'", "''") + "', nazwa = '" + this.txtnazwa.Text.Replace("'", "''") + "', symbol = '" + this.txtsymbol.Text.Replace("'", "''") + "', admin = " + Convert.ToByte(this.cbadmin.Checked) + ", blokada = " + Convert.ToByte(this.cbblokada.Checked) + ", ukryj = " + Convert.ToByte(this.cbukryj.Checked) + ", wirtualny = " + Convert.ToByte(this.cbwirtualny.Checked) + ", zmianaprze = " + Convert.ToByte(this.cbzmianaprze.Checked) + ", grupa_id = " + FunSys.PodstawNullNumber(this.cmbkomorka.SelectedValue, "0") + ", stanowisko= '" + this.txtstanowisko.Text.Replace("'", "''") + "', user_id_nad = " + FunSys.PodstawNullStr(this.cmbbspu.SelectedValue, "null") + ", user_id_nad2 = " + FunSys.PodstawNullStr(this.cmbbspu2.SelectedValue, "null") + ", user_id_kon = " + FunSys.PodstawNullStr(this.cmbkonu.SelectedValue, "null") + ", user_id_nad3 = " + FunSys.PodstawNullStr(this.cmbbspu3.SelectedValue, "null") + ", telefon_wew = '" + this.txttelefon_wew.Text.Replace("'", "''") + "', telefon_kom = '" + this.txttelefon_kom.Text.Replace("'", "''") + "', pokoj_nr = '" + this.txtpokoj_nr.Text.Replace("'", "''") + "', email = '" + this.txtemail.Text.Replace("'", "''") + "', uwagi = '" + this.txtuwagi.Text.Replace("'", "''") + "', mail_dok_ma = " + Convert.ToByte(this.cbdok_mail_ma.Checked) + ", mail_dok_end = " + Convert.ToByte(this.cbdok_mail_end.Checked) + " WHERE user_id = " + par_idoso.ToString();
            if (!FunBaza.ExecuteNonQuery(str2))
            {
                return false;
            }
            // str5 holds the dostep value and str6 the uprawnienia value of the access row being
            // built. Both are reused section after section down to the last one.
            string str5 = "";
            string str6 = "";
            // With the blanket box checked, the marker "wszystkie" is stored instead of ids.
            // Otherwise the Tags of the checked rows are joined and the trailing comma is cut:
            // rows 3 and 7 give "3,7", and no checked row gives an empty string.
            if (this.cbRejWszystkie.Checked)
            {
                str5 = "wszystkie";
            }
            else
            {
                str5 = "";
                str6 = "";
                foreach (ListViewItem item in this.lstRejestry.Items)
                {
                    if (item.Checked)
                    {
                        str5 = str5 + item.Tag.ToString() + ",";
                    }
                }
                if (str5.Length > 0)
                {
                    str5 = str5.Substring(0, str5.Length - 1);
                }
            }
            // Upsert keyed by user_id and tablica: an existing row is updated, otherwise one is
            // inserted with both values.
            str = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'for_rejestry' ";
            if (FunBaza.Exists(str))
            {
                str = "UPDATE db_users_dostep SET dostep = '" + str5 + "', uprawnienia = '" + str6 + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'for_rejestry' ";
            }
            else
            {
                str = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'for_rejestry','" + str5 + "','" + str6 + "')";
            }
            if (!FunBaza.ExecuteNonQuery(str))
            {
                return false;
            }
            str5 = "";
            str6 = "";
            // Same encoding for lstDokumenty. cbDokWszystkie has no handler, so checking it only
            // changes this stored value, not the row checks.
            if (this.cbDokWszystkie.Checked)
            {
                str5 = "wszystkie";
            }
            else
            {
                str5 = "";
                str6 = "";
                foreach (ListViewItem item in this.lstDokumenty.Items)
                {
                    if (item.Checked)
                    {
                        str5 = str5 + item.Tag.ToString() + ",";
                    }
                }
                if (str5.Length > 0)
                {
                    str5 = str5.Substring(0, str5.Length - 1);
                }
            }
            str = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'slo_dokumenty' ";
            if (FunBaza.Exists(str))
            {
                str = "UPDATE db_users_dostep SET dostep = '" + str5 + "', uprawnienia = '" + str6 + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'slo_dokumenty' ";
            }
            else
            {
                str = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'slo_dokumenty','" + str5 + "','" + str6 + "')";
            }
            if (!FunBaza.ExecuteNonQuery(str))
            {
                return false;
            }
            str5 = "";
            str6 = "";
            // Entry rights add a suffix per row. A checked row labeled "Tylko własne" adds its id
            // with "u", a row labeled "Tylko obce" adds its id with "o", and rows at "Wszystkie"
            // add nothing. Example: rows 3 (własne), 5 (Wszystkie) and 8 (obce) give dostep
            // "3,5,8" and uprawnienia "3u,8o".
            if (this.cbWprowWszystkie.Checked)
            {
                str5 = "wszystkie";
            }
            else
            {
                str5 = "";
                str6 = "";
                foreach (ListViewItem item in this.lstWprowadzanie.Items)
                {
                    if (item.Checked)
                    {
                        str5 = str5 + item.Tag.ToString() + ",";
                        if (item.SubItems[1].Text == "Tylko własne")
                        {
                            str6 = str6 + item.Tag.ToString() + "u,";
                        }
                        else if (item.SubItems[1].Text == "Tylko obce")
                        {
                            str6 = str6 + item.Tag.ToString() + "o,";
                        }
                    }
                }
                if (str5.Length > 0)
                {
                    str5 = str5.Substring(0, str5.Length - 1);
                }
                if (str6.Length > 0)
                {
                    str6 = str6.Substring(0, str6.Length - 1);
                }
            }
            // A checked restriction box replaces the per-row codes with one word. It is tested
            // after cbWprowWlasne, so "obce" is what is stored if both boxes are checked.
            if (this.cbWprowWlasne.Checked)
            {
                str6 = "własne";
            }
            if (this.cbWprowObce.Checked)
            {
                str6 = "obce";
            }
            str = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'for_rejestry_wpr' ";
            if (FunBaza.Exists(str))
            {
                str = "UPDATE db_users_dostep SET dostep = '" + str5 + "', uprawnienia = '" + str6 + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'for_rejestry_wpr' ";
            }
            else
            {
                str = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'for_rejestry_wpr','" + str5 + "','" + str6 + "')";
            }
            if (!FunBaza.ExecuteNonQuery(str))
            {
                return false;
            }
            // Rows labeled "Nadrzędny" add their id with "n". Example: rows 4 (Nadrzędny) and 6
            // (Równoprawny) give "4,6" and "4n". A checked cbUzytNadrzedny replaces that with
            // "nadrzędny", the exact word OdczytUzytkownicy compares against.
            if (this.cbUzytWszyscy.Checked)
            {
                str5 = "wszystkie";
            }
            else
            {
                str5 = "";
                str6 = "";
                foreach (ListViewItem item in this.lstUzytkownicy.Items)
                {
                    if (item.Checked)
                    {
                        str5 = str5 + item.Tag.ToString() + ",";
                        if (item.SubItems[1].Text == "Nadrzędny")
                        {
                            str6 = str6 + item.Tag.ToString() + "n,";
                        }
                    }
                }
                if (str5.Length > 0)
                {
                    str5 = str5.Substring(0, str5.Length - 1);
                }
                if (str6.Length > 0)
                {
                    str6 = str6.Substring(0, str6.Length - 1);
                }
            }
            if (this.cbUzytNadrzedny.Checked)
            {
                str6 = "nadrzędny";
            }
            str = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users' ";
            if (FunBaza.Exists(str))
            {
                str = "UPDATE db_users_dostep SET dostep = '" + str5 + "', uprawnienia = '" + str6 + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users' ";
            }
            else
            {
                str = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'db_users','" + str5 + "','" + str6 + "')";
            }
            if (!FunBaza.ExecuteNonQuery(str))
            {
                return false;
            }
            str = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_od' ";
            if (FunBaza.Exists(str))
            {
                str = "UPDATE db_users_dostep SET dostep = '" + str5 + "', uprawnienia = '" + str6 + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_od' ";
            }
            else
            {
                str = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'db_users_od','" + str5 + "','" + str6 + "')";
            }
            if (!FunBaza.ExecuteNonQuery(str))
            {
                return false;
            }
            // Received-from rights have no per-row code; the list branch stores only ids and
            // empties uprawnienia.
            if (this.cbOdWszyscy.Checked)
            {
                str5 = "wszystkie";
            }
            else
            {
                str5 = "";
                str6 = "";
                foreach (ListViewItem item in this.lstOd.Items)
                {
                    if (item.Checked)
                    {
                        str5 = str5 + item.Tag.ToString() + ",";
                    }
                }
                if (str5.Length > 0)
                {
                    str5 = str5.Substring(0, str5.Length - 1);
                }
            }
            str = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_od' ";
            if (FunBaza.Exists(str))
            {
                str = "UPDATE db_users_dostep SET dostep = '" + str5 + "', uprawnienia = '" + str6 + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_od' ";
            }
            else
            {
                str = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'db_users_od','" + str5 + "','" + str6 + "')";
            }
            if (!FunBaza.ExecuteNonQuery(str))
            {
                return false;
            }
            // Passed-to rights: rows labeled "Bez akceptacji" add their id with "b". Example: rows
            // 2 and 9 with row 2 unaccepted give "2,9" and "2b". A checked cbDoBezAkcept stores
            // "bezakcept" instead.
            if (this.cbDoWszyscy.Checked)
            {
                str5 = "wszystkie";
            }
            else
            {
                str5 = "";
                str6 = "";
                foreach (ListViewItem item in this.lstDo.Items)
                {
                    if (item.Checked)
                    {
                        str5 = str5 + item.Tag.ToString() + ",";
                        if (item.SubItems[1].Text == "Bez akceptacji")
                        {
                            str6 = str6 + item.Tag.ToString() + "b,";
                        }
                    }
                }
                if (str5.Length > 0)
                {
                    str5 = str5.Substring(0, str5.Length - 1);
                }
                if (str6.Length > 0)
                {
                    str6 = str6.Substring(0, str6.Length - 1);
                }
            }
            if (this.cbDoBezAkcept.Checked)
            {
                str6 = "bezakcept";
            }
            str = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_do' ";
            if (FunBaza.Exists(str))
            {
                str = "UPDATE db_users_dostep SET dostep = '" + str5 + "', uprawnienia = '" + str6 + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_do' ";
            }
            else
            {
                str = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'db_users_do','" + str5 + "','" + str6 + "')";
            }
            if (!FunBaza.ExecuteNonQuery(str))
            {
                return false;
            }
            // The substitution lists have a third state, "grupa". It stores the group choice
            // itself rather than ids, and the loading code rebuilds the checks from group
            // membership each time.
            if (this.cbUrlopWszyscy.Checked)
            {
                str5 = "wszystkie";
            }
            else if (this.cbUrlopGrupa.Checked)
            {
                str5 = "grupa";
            }
            else
            {
                str5 = "";
                str6 = "";
                foreach (ListViewItem item in this.lstUrlop.Items)
                {
                    if (item.Checked)
                    {
                        str5 = str5 + item.Tag.ToString() + ",";
                    }
                }
                if (str5.Length > 0)
                {
                    str5 = str5.Substring(0, str5.Length - 1);
                }
            }
            str = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_urlop' ";
            if (FunBaza.Exists(str))
            {
                str = "UPDATE db_users_dostep SET dostep = '" + str5 + "', uprawnienia = '" + str6 + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_urlop' ";
            }
            else
            {
                str = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'db_users_urlop','" + str5 + "','" + str6 + "')";
            }
            if (!FunBaza.ExecuteNonQuery(str))
            {
                return false;
            }
            // Same three-way choice for the list of users whose substitutions this user may
            // define.
            if (this.cbUrlopDefWszyscy.Checked)
            {
                str5 = "wszystkie";
            }
            else if (this.cbUrlopDefGrupa.Checked)
            {
                str5 = "grupa";
            }
            else
            {
                str5 = "";
                str6 = "";
                foreach (ListViewItem item in this.lstUrlopDef.Items)
                {
                    if (item.Checked)
                    {
                        str5 = str5 + item.Tag.ToString() + ",";
                    }
                }
                if (str5.Length > 0)
                {
                    str5 = str5.Substring(0, str5.Length - 1);
                }
            }
            str = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_urlopdef' ";
            if (FunBaza.Exists(str))
            {
                str = "UPDATE db_users_dostep SET dostep = '" + str5 + "', uprawnienia = '" + str6 + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_urlopdef' ";
            }
            else
            {
                str = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'db_users_urlopdef','" + str5 + "','" + str6 + "')";
            }
            if (!FunBaza.ExecuteNonQuery(str))
            {
                return false;
            }
            // Runs only after every row has been written, and only when a supervisor or controller
            // selection changed. cmbbspu's SelectedValue is read with no null test, so it must
            // hold a selection here. The other three combos leave 0 when empty, and int.TryParse
            // also leaves 0 for text that is not a number.
            if (this.zmiana_przelozeni)
            {
                int num = 0;
                int num2 = 0;
                int num3 = 0;
                int num4 = 0;
                int.TryParse(this.cmbbspu.SelectedValue.ToString(), out num);
                if (this.cmbkonu.SelectedValue != null)
                {
                    int.TryParse(this.cmbkonu.SelectedValue.ToString(), out num2);
                }
                if (this.cmbbspu2.SelectedValue != null)
                {
                    int.TryParse(this.cmbbspu2.SelectedValue.ToString(), out num3);
                }
                if (this.cmbbspu3.SelectedValue != null)
                {
                    int.TryParse(this.cmbbspu3.SelectedValue.ToString(), out num4);
                }
                FunProg.AktualizujDokumenty(this, par_idoso, num, num2, num3, num4);
            }
            Cursor.Current = Cursors.Default;
            return true;
        }

        /// <summary>
        /// Standard Designer disposal; the container disposes the three context menus that were
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the combo boxes before Odczyt because Odczyt picks stored ids with
        /// ComboBoxSetValue, which needs the items to be present. The supervisor query lists every
        /// user, the edited one included. COALESCE keeps a user without a group as a bare name on
        /// databases where joining a null group name yields null.
        /// </summary>
        private void dlgUserWlas_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.txtidoso.Text = this.akt_idoso.ToString();
            FunBaza.ComboBoxPopulate(this.cmbkomorka, "SELECT grupa_id, nazwa FROM db_users_grupy ORDER BY nazwa", "(brak)", "0");
            string query = "SELECT u.user_id as id , " + "COALESCE(g.nazwa + ' / ','') + u.nazwa as nazwa, " + "g.grupa_id As grupa " + "FROM db_users AS u " + "LEFT JOIN db_users_grupy AS g " + "ON u.grupa_id = g.grupa_id " + "ORDER BY nazwa ";
            FunBaza.ComboBoxPopulate(this.cmbbspu, query, "", "");
            FunBaza.ComboBoxPopulate(this.cmbbspu2, query, "(brak)", "0");
            FunBaza.ComboBoxPopulate(this.cmbkonu, query, "(brak)", "0");
            FunBaza.ComboBoxPopulate(this.cmbbspu3, query, "(brak)", "0");
            this.Odczyt(this.akt_idoso);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Designer layout and event wiring. Blanket boxes react on MouseUp, lists on ItemChecked,
        /// and the three context menus act on the selected row. butZapisz is the AcceptButton, so
        /// Enter runs Zapisz; butAnuluj is the CancelButton and also has a Cancel DialogResult.
        /// cbDokWszystkie and lstDokumenty get no handlers, while tabWstrej's Enter event rebuilds
        /// the document list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.labNrrej = new Label();
            this.labNazwa = new Label();
            this.txtnazwa = new TextBox();
            this.butZapisz = new Button();
            this.butAnuluj = new Button();
            this.cbadmin = new CheckBox();
            this.txthaslo2 = new TextBox();
            this.label3 = new Label();
            this.txthaslo = new TextBox();
            this.label2 = new Label();
            this.txtlogin = new TextBox();
            this.label1 = new Label();
            this.cbblokada = new CheckBox();
            this.cbwirtualny = new CheckBox();
            this.label4 = new Label();
            this.txtidoso = new TextBox();
            this.tabDostep = new TabControl();
            this.tabWprowadzanie = new TabPage();
            this.cbWprowObce = new CheckBox();
            this.labWprowadzanie = new Label();
            this.lstWprowadzanie = new ListView();
            this.colnazwa = new ColumnHeader();
            this.coldostep = new ColumnHeader();
            this.menuPoziom = new ContextMenuStrip(this.components);
            this.menuWprowWszystkie = new ToolStripMenuItem();
            this.menuWprowWlasne = new ToolStripMenuItem();
            this.menuWprowObce = new ToolStripMenuItem();
            this.ToolStripMenuItemBrak = new ToolStripMenuItem();
            this.cbWprowWlasne = new CheckBox();
            this.cbWprowWszystkie = new CheckBox();
            this.tabRejestry = new TabPage();
            this.lstRejestry = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.cbRejWszystkie = new CheckBox();
            this.label8 = new Label();
            this.tabOd = new TabPage();
            this.lstOd = new ListView();
            this.columnHeader5 = new ColumnHeader();
            this.cbOdWszyscy = new CheckBox();
            this.label14 = new Label();
            this.tabDo = new TabPage();
            this.cbDoBezAkcept = new CheckBox();
            this.lstDo = new ListView();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.menuDo = new ContextMenuStrip(this.components);
            this.contextMenuDoAkceptacja = new ToolStripMenuItem();
            this.contextMenuDoBezAkcept = new ToolStripMenuItem();
            this.contextMenuDoBrak = new ToolStripMenuItem();
            this.cbDoWszyscy = new CheckBox();
            this.label7 = new Label();
            this.tabUzytkownicy = new TabPage();
            this.cbUzytNadrzedny = new CheckBox();
            this.lstUzytkownicy = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.menuUzyt = new ContextMenuStrip(this.components);
            this.StripMenuItemRownoprawny = new ToolStripMenuItem();
            this.StripMenuItemNadrzedny = new ToolStripMenuItem();
            this.StripMenuItemUzytBrak = new ToolStripMenuItem();
            this.cbUzytWszyscy = new CheckBox();
            this.label9 = new Label();
            this.tabWstrej = new TabPage();
            this.cbDokWszystkie = new CheckBox();
            this.lstDokumenty = new ListView();
            this.columnHeader8 = new ColumnHeader();
            this.label17 = new Label();
            this.tabUrlop = new TabPage();
            this.lstUrlopDef = new ListView();
            this.columnHeader9 = new ColumnHeader();
            this.cbUrlopDefGrupa = new CheckBox();
            this.cbUrlopDefWszyscy = new CheckBox();
            this.label18 = new Label();
            this.cbUrlopGrupa = new CheckBox();
            this.lstUrlop = new ListView();
            this.columnHeader6 = new ColumnHeader();
            this.cbUrlopWszyscy = new CheckBox();
            this.label16 = new Label();
            this.tabOgolne = new TabPage();
            this.cbdok_mail_end = new CheckBox();
            this.cbdok_mail_ma = new CheckBox();
            this.txtuwagi = new TextBox();
            this.labUwagi = new Label();
            this.butemail = new Button();
            this.txtpokoj_nr = new TextBox();
            this.label13 = new Label();
            this.txttelefon_kom = new TextBox();
            this.label12 = new Label();
            this.txttelefon_wew = new TextBox();
            this.label11 = new Label();
            this.txtemail = new TextBox();
            this.label10 = new Label();
            this.cmbbspu = new ComboBox();
            this.label5 = new Label();
            this.txtstanowisko = new TextBox();
            this.label6 = new Label();
            this.txtsymbol = new TextBox();
            this.labSymbol = new Label();
            this.labKomorka = new Label();
            this.cmbkomorka = new ComboBox();
            this.label15 = new Label();
            this.cmbkonu = new ComboBox();
            this.cbukryj = new CheckBox();
            this.cmbbspu3 = new ComboBox();
            this.label19 = new Label();
            this.label20 = new Label();
            this.cmbbspu2 = new ComboBox();
            this.cbzmianaprze = new CheckBox();
            this.tabDostep.SuspendLayout();
            this.tabWprowadzanie.SuspendLayout();
            this.menuPoziom.SuspendLayout();
            this.tabRejestry.SuspendLayout();
            this.tabOd.SuspendLayout();
            this.tabDo.SuspendLayout();
            this.menuDo.SuspendLayout();
            this.tabUzytkownicy.SuspendLayout();
            this.menuUzyt.SuspendLayout();
            this.tabWstrej.SuspendLayout();
            this.tabUrlop.SuspendLayout();
            this.tabOgolne.SuspendLayout();
            base.SuspendLayout();
            this.labNrrej.AutoSize = true;
            this.labNrrej.Location = new Point(0x6d, 0x63);
            this.labNrrej.Name = "labNrrej";
            this.labNrrej.Size = new System.Drawing.Size(0, 13);
            this.labNrrej.TabIndex = 0;
            this.labNazwa.AutoSize = true;
            this.labNazwa.Location = new Point(0x44, 12);
            this.labNazwa.Name = "labNazwa";
            this.labNazwa.Size = new System.Drawing.Size(0x77, 13);
            this.labNazwa.TabIndex = 2;
            this.labNazwa.Text = "Nazwa (nazwisko i imię)";
            this.txtnazwa.Location = new Point(0x47, 0x1c);
            this.txtnazwa.MaxLength = 0x23;
            this.txtnazwa.Name = "txtnazwa";
            this.txtnazwa.Size = new System.Drawing.Size(0x8e, 20);
            this.txtnazwa.TabIndex = 3;
            this.butZapisz.Location = new Point(0x211, 0x210);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(0x4b, 0x17);
            this.butZapisz.TabIndex = 15;
            this.butZapisz.Text = "OK";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new EventHandler(this.butZapisz_Click);
            this.butAnuluj.DialogResult = DialogResult.Cancel;
            this.butAnuluj.Location = new Point(610, 0x210);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(0x4b, 0x17);
            this.butAnuluj.TabIndex = 0x10;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new EventHandler(this.butAnuluj_Click);
            this.cbadmin.AutoSize = true;
            this.cbadmin.Location = new Point(0x1f5, 0x9d);
            this.cbadmin.Name = "cbadmin";
            this.cbadmin.Size = new System.Drawing.Size(0x56, 0x11);
            this.cbadmin.TabIndex = 0x22;
            this.cbadmin.Text = "Administrator";
            this.cbadmin.UseVisualStyleBackColor = true;
            this.txthaslo2.Location = new Point(0x17a, 0x9c);
            this.txthaslo2.Name = "txthaslo2";
            this.txthaslo2.PasswordChar = '*';
            this.txthaslo2.Size = new System.Drawing.Size(0x6d, 20);
            this.txthaslo2.TabIndex = 0x17;
            this.txthaslo2.TextChanged += new EventHandler(this.txthaslo2_TextChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x177, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x4b, 0x0d);
            this.label3.TabIndex = 0x16;
            this.label3.Text = "Powtórz hasło";
            this.txthaslo.Location = new Point(260, 0x9d);
            this.txthaslo.Name = "txthaslo";
            this.txthaslo.PasswordChar = '*';
            this.txthaslo.Size = new System.Drawing.Size(0x70, 20);
            this.txthaslo.TabIndex = 0x15;
            this.txthaslo.TextChanged += new EventHandler(this.txthaslo_TextChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x101, 0x8d);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x24, 0x0d);
            this.label2.TabIndex = 20;
            this.label2.Text = "Hasło";
            this.txtlogin.Location = new Point(0x16, 0x9d);
            this.txtlogin.Name = "txtlogin";
            this.txtlogin.Size = new System.Drawing.Size(0xe7, 20);
            this.txtlogin.TabIndex = 0x13;
            this.txtlogin.TextChanged += new EventHandler(this.txtlogin_TextChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x13, 0x8d);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x21, 0x0d);
            this.label1.TabIndex = 0x12;
            this.label1.Text = "Login";
            this.cbblokada.AutoSize = true;
            this.cbblokada.Location = new Point(0x1f5, 0x4d);
            this.cbblokada.Name = "cbblokada";
            this.cbblokada.Size = new System.Drawing.Size(0x6a, 0x11);
            this.cbblokada.TabIndex = 0x1f;
            this.cbblokada.Text = "Blokuj logowanie";
            this.cbblokada.UseVisualStyleBackColor = true;
            this.cbblokada.CheckedChanged += new EventHandler(this.cbblokada_CheckedChanged);
            this.cbwirtualny.AutoSize = true;
            this.cbwirtualny.Location = new Point(0x1f5, 0x36);
            this.cbwirtualny.Name = "cbwirtualny";
            this.cbwirtualny.Size = new System.Drawing.Size(0x7d, 0x11);
            this.cbwirtualny.TabIndex = 30;
            this.cbwirtualny.Text = "Użytkownik wirtualny";
            this.cbwirtualny.UseVisualStyleBackColor = true;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x13, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x12, 0x0d);
            this.label4.TabIndex = 8;
            this.label4.Text = "Nr";
            this.txtidoso.Enabled = false;
            this.txtidoso.Location = new Point(0x16, 0x1b);
            this.txtidoso.Name = "txtidoso";
            this.txtidoso.Size = new System.Drawing.Size(0x2b, 20);
            this.txtidoso.TabIndex = 9;
            this.tabDostep.Controls.Add(this.tabWprowadzanie);
            this.tabDostep.Controls.Add(this.tabRejestry);
            this.tabDostep.Controls.Add(this.tabOd);
            this.tabDostep.Controls.Add(this.tabDo);
            this.tabDostep.Controls.Add(this.tabUzytkownicy);
            this.tabDostep.Controls.Add(this.tabWstrej);
            this.tabDostep.Controls.Add(this.tabUrlop);
            this.tabDostep.Controls.Add(this.tabOgolne);
            this.tabDostep.ItemSize = new System.Drawing.Size(0x53, 0x16);
            this.tabDostep.Location = new Point(0x16, 0xc1);
            this.tabDostep.Multiline = true;
            this.tabDostep.Name = "tabDostep";
            this.tabDostep.SelectedIndex = 0;
            this.tabDostep.Size = new System.Drawing.Size(0x297, 0x149);
            this.tabDostep.TabIndex = 0x11;
            this.tabWprowadzanie.Controls.Add(this.cbWprowObce);
            this.tabWprowadzanie.Controls.Add(this.labWprowadzanie);
            this.tabWprowadzanie.Controls.Add(this.lstWprowadzanie);
            this.tabWprowadzanie.Controls.Add(this.cbWprowWlasne);
            this.tabWprowadzanie.Controls.Add(this.cbWprowWszystkie);
            this.tabWprowadzanie.Location = new Point(4, 0x30);
            this.tabWprowadzanie.Name = "tabWprowadzanie";
            this.tabWprowadzanie.Padding = new Padding(3);
            this.tabWprowadzanie.Size = new System.Drawing.Size(0x28f, 0x115);
            this.tabWprowadzanie.TabIndex = 0;
            this.tabWprowadzanie.Text = "Wprowadzanie do rejestrów";
            this.tabWprowadzanie.UseVisualStyleBackColor = true;
            this.cbWprowObce.AutoSize = true;
            this.cbWprowObce.Location = new Point(0x1f7, 0x58);
            this.cbWprowObce.Name = "cbWprowObce";
            this.cbWprowObce.Size = new System.Drawing.Size(0x4f, 0x11);
            this.cbWprowObce.TabIndex = 7;
            this.cbWprowObce.Text = "Tylko obce";
            this.cbWprowObce.UseVisualStyleBackColor = true;
            this.cbWprowObce.MouseUp += new MouseEventHandler(this.cbWprowObce_MouseUp);
            this.labWprowadzanie.AutoSize = true;
            this.labWprowadzanie.Location = new Point(11, 14);
            this.labWprowadzanie.Name = "labWprowadzanie";
            this.labWprowadzanie.Size = new System.Drawing.Size(0x10c, 13);
            this.labWprowadzanie.TabIndex = 6;
            this.labWprowadzanie.Text = "Użytkownik może wprowadzać dokumenty do rejestrów";
            this.lstWprowadzanie.CheckBoxes = true;
            this.lstWprowadzanie.Columns.AddRange(new ColumnHeader[] { this.colnazwa, this.coldostep });
            this.lstWprowadzanie.ContextMenuStrip = this.menuPoziom;
            this.lstWprowadzanie.FullRowSelect = true;
            this.lstWprowadzanie.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lstWprowadzanie.Location = new Point(14, 0x2a);
            this.lstWprowadzanie.MultiSelect = false;
            this.lstWprowadzanie.Name = "lstWprowadzanie";
            this.lstWprowadzanie.Size = new System.Drawing.Size(0x1d4, 0xc9);
            this.lstWprowadzanie.TabIndex = 5;
            this.lstWprowadzanie.UseCompatibleStateImageBehavior = false;
            this.lstWprowadzanie.View = View.Details;
            this.lstWprowadzanie.ItemChecked += new ItemCheckedEventHandler(this.lstWprowadzanie_ItemChecked);
            this.colnazwa.Text = "Rejestr (grupa / nazwa)";
            this.colnazwa.Width = 0x155;
            this.coldostep.Text = "Dokumenty";
            this.coldostep.Width = 100;
            this.menuPoziom.Items.AddRange(new ToolStripItem[] { this.menuWprowWszystkie, this.menuWprowWlasne, this.menuWprowObce, this.ToolStripMenuItemBrak });
            this.menuPoziom.Name = "contextMenuPoziom";
            this.menuPoziom.Size = new System.Drawing.Size(0xe7, 0x5c);
            this.menuWprowWszystkie.Name = "menuWprowWszystkie";
            this.menuWprowWszystkie.Size = new System.Drawing.Size(230, 0x16);
            this.menuWprowWszystkie.Text = "Wszystkie dokumenty";
            this.menuWprowWszystkie.Click += new EventHandler(this.ToolStripMenuItemEdycja_Click);
            this.menuWprowWlasne.Name = "menuWprowWlasne";
            this.menuWprowWlasne.Size = new System.Drawing.Size(230, 0x16);
            this.menuWprowWlasne.Text = "Tylko własne dokumenty";
            this.menuWprowWlasne.Click += new EventHandler(this.menuWprowWlasne_Click);
            this.menuWprowObce.Name = "menuWprowObce";
            this.menuWprowObce.Size = new System.Drawing.Size(230, 0x16);
            this.menuWprowObce.Text = "Tylko obce dokumenty";
            this.menuWprowObce.Click += new EventHandler(this.menuWprowObce_Click);
            this.ToolStripMenuItemBrak.Name = "ToolStripMenuItemBrak";
            this.ToolStripMenuItemBrak.Size = new System.Drawing.Size(230, 0x16);
            this.ToolStripMenuItemBrak.Text = "(brak)";
            this.ToolStripMenuItemBrak.Click += new EventHandler(this.ToolStripMenuItemBrak_Click);
            this.cbWprowWlasne.AutoSize = true;
            this.cbWprowWlasne.Location = new Point(0x1f7, 0x41);
            this.cbWprowWlasne.Name = "cbWprowWlasne";
            this.cbWprowWlasne.Size = new System.Drawing.Size(0x91, 0x11);
            this.cbWprowWlasne.TabIndex = 2;
            this.cbWprowWlasne.Text = "Tylko własne dokumenty";
            this.cbWprowWlasne.UseVisualStyleBackColor = true;
            this.cbWprowWlasne.MouseUp += new MouseEventHandler(this.cbWprowWlasne_MouseUp);
            this.cbWprowWszystkie.AutoSize = true;
            this.cbWprowWszystkie.Location = new Point(0x1f7, 0x2a);
            this.cbWprowWszystkie.Name = "cbWprowWszystkie";
            this.cbWprowWszystkie.Size = new System.Drawing.Size(0x8b, 0x11);
            this.cbWprowWszystkie.TabIndex = 1;
            this.cbWprowWszystkie.Text = "Do wszystkich rejestrów";
            this.cbWprowWszystkie.UseVisualStyleBackColor = true;
            this.cbWprowWszystkie.MouseUp += new MouseEventHandler(this.cbDosRejestry_MouseUp);
            this.tabRejestry.Controls.Add(this.lstRejestry);
            this.tabRejestry.Controls.Add(this.cbRejWszystkie);
            this.tabRejestry.Controls.Add(this.label8);
            this.tabRejestry.Location = new Point(4, 0x30);
            this.tabRejestry.Name = "tabRejestry";
            this.tabRejestry.Padding = new Padding(3);
            this.tabRejestry.Size = new System.Drawing.Size(0x28f, 0x115);
            this.tabRejestry.TabIndex = 3;
            this.tabRejestry.Text = "Dostęp do rejestrów";
            this.tabRejestry.UseVisualStyleBackColor = true;
            this.lstRejestry.CheckBoxes = true;
            this.lstRejestry.Columns.AddRange(new ColumnHeader[] { this.columnHeader3 });
            this.lstRejestry.FullRowSelect = true;
            this.lstRejestry.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lstRejestry.Location = new Point(14, 0x2a);
            this.lstRejestry.MultiSelect = false;
            this.lstRejestry.Name = "lstRejestry";
            this.lstRejestry.Size = new System.Drawing.Size(0x1d4, 0xc9);
            this.lstRejestry.TabIndex = 12;
            this.lstRejestry.UseCompatibleStateImageBehavior = false;
            this.lstRejestry.View = View.Details;
            this.lstRejestry.ItemChecked += new ItemCheckedEventHandler(this.lstRejestry_ItemChecked);
            this.columnHeader3.Text = "Rejestr (grupa / nazwa)";
            this.columnHeader3.Width = 0x1ac;
            this.cbRejWszystkie.AutoSize = true;
            this.cbRejWszystkie.Location = new Point(0x1f7, 0x2a);
            this.cbRejWszystkie.Name = "cbRejWszystkie";
            this.cbRejWszystkie.Size = new System.Drawing.Size(0x8b, 0x11);
            this.cbRejWszystkie.TabIndex = 11;
            this.cbRejWszystkie.Text = "Do wszystkich rejestrów";
            this.cbRejWszystkie.UseVisualStyleBackColor = true;
            this.cbRejWszystkie.MouseUp += new MouseEventHandler(this.cbRejWszystkie_MouseUp);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(11, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0xfe, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Użytkownik ma dostęp do pełnych danych rejestrów";
            this.tabOd.Controls.Add(this.lstOd);
            this.tabOd.Controls.Add(this.cbOdWszyscy);
            this.tabOd.Controls.Add(this.label14);
            this.tabOd.Location = new Point(4, 0x30);
            this.tabOd.Name = "tabOd";
            this.tabOd.Padding = new Padding(3);
            this.tabOd.Size = new System.Drawing.Size(0x28f, 0x115);
            this.tabOd.TabIndex = 6;
            this.tabOd.Text = "Otrzymywanie od użytkowników";
            this.tabOd.UseVisualStyleBackColor = true;
            this.lstOd.CheckBoxes = true;
            this.lstOd.Columns.AddRange(new ColumnHeader[] { this.columnHeader5 });
            this.lstOd.FullRowSelect = true;
            this.lstOd.Location = new Point(14, 0x2a);
            this.lstOd.MultiSelect = false;
            this.lstOd.Name = "lstOd";
            this.lstOd.Size = new System.Drawing.Size(0x1b9, 0xc9);
            this.lstOd.TabIndex = 14;
            this.lstOd.UseCompatibleStateImageBehavior = false;
            this.lstOd.View = View.Details;
            this.lstOd.ItemChecked += new ItemCheckedEventHandler(this.lstOd_ItemChecked);
            this.columnHeader5.Text = "Użytkownik (komórka / nazwa)";
            this.columnHeader5.Width = 0x19f;
            this.cbOdWszyscy.AutoSize = true;
            this.cbOdWszyscy.Location = new Point(0x1d8, 0x2a);
            this.cbOdWszyscy.Name = "cbOdWszyscy";
            this.cbOdWszyscy.Size = new System.Drawing.Size(0xa4, 0x11);
            this.cbOdWszyscy.TabIndex = 13;
            this.cbOdWszyscy.Text = "Od wszystkich użytkowników";
            this.cbOdWszyscy.UseVisualStyleBackColor = true;
            this.cbOdWszyscy.MouseUp += new MouseEventHandler(this.cbOdWszyscy_MouseUp);
            this.label14.AutoSize = true;
            this.label14.Location = new Point(11, 14);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(0x20a, 13);
            this.label14.TabIndex = 12;
            this.label14.Text = "Użytkownik może rejestrować dokumenty innych użytkowników (w imieniu lub otrzymanych od użytkowników)";
            this.tabDo.Controls.Add(this.cbDoBezAkcept);
            this.tabDo.Controls.Add(this.lstDo);
            this.tabDo.Controls.Add(this.cbDoWszyscy);
            this.tabDo.Controls.Add(this.label7);
            this.tabDo.Location = new Point(4, 0x30);
            this.tabDo.Name = "tabDo";
            this.tabDo.Padding = new Padding(3);
            this.tabDo.Size = new System.Drawing.Size(0x28f, 0x115);
            this.tabDo.TabIndex = 2;
            this.tabDo.Text = "Przekazywanie użytkownikom";
            this.tabDo.UseVisualStyleBackColor = true;
            this.cbDoBezAkcept.AutoSize = true;
            this.cbDoBezAkcept.Location = new Point(0x1e9, 0x41);
            this.cbDoBezAkcept.Name = "cbDoBezAkcept";
            this.cbDoBezAkcept.Size = new System.Drawing.Size(0x60, 0x11);
            this.cbDoBezAkcept.TabIndex = 13;
            this.cbDoBezAkcept.Text = "Bez akceptacji";
            this.cbDoBezAkcept.UseVisualStyleBackColor = true;
            this.cbDoBezAkcept.MouseUp += new MouseEventHandler(this.cbDoBezAkcept_MouseUp);
            this.lstDo.CheckBoxes = true;
            this.lstDo.Columns.AddRange(new ColumnHeader[] { this.columnHeader7, this.columnHeader4 });
            this.lstDo.ContextMenuStrip = this.menuDo;
            this.lstDo.FullRowSelect = true;
            this.lstDo.Location = new Point(14, 0x2a);
            this.lstDo.MultiSelect = false;
            this.lstDo.Name = "lstDo";
            this.lstDo.Size = new System.Drawing.Size(0x1cb, 0xc9);
            this.lstDo.TabIndex = 11;
            this.lstDo.UseCompatibleStateImageBehavior = false;
            this.lstDo.View = View.Details;
            this.lstDo.ItemChecked += new ItemCheckedEventHandler(this.lstDo_ItemChecked);
            this.columnHeader7.Text = "Użytkownik (komórka / nazwa)";
            this.columnHeader7.Width = 0x13a;
            this.columnHeader4.Text = "Sposób przyjmowania";
            this.columnHeader4.Width = 120;
            this.menuDo.Items.AddRange(new ToolStripItem[] { this.contextMenuDoAkceptacja, this.contextMenuDoBezAkcept, this.contextMenuDoBrak });
            this.menuDo.Name = "contextMenuDo";
            this.menuDo.Size = new System.Drawing.Size(0xab, 70);
            this.contextMenuDoAkceptacja.Name = "contextMenuDoAkceptacja";
            this.contextMenuDoAkceptacja.Size = new System.Drawing.Size(170, 0x16);
            this.contextMenuDoAkceptacja.Text = "Akceptacja";
            this.contextMenuDoAkceptacja.Click += new EventHandler(this.contextMenuDoAkceptacja_Click);
            this.contextMenuDoBezAkcept.Name = "contextMenuDoBezAkcept";
            this.contextMenuDoBezAkcept.Size = new System.Drawing.Size(170, 0x16);
            this.contextMenuDoBezAkcept.Text = "Bez akceptacji";
            this.contextMenuDoBezAkcept.Click += new EventHandler(this.contextMenuDoBezAkcept_Click);
            this.contextMenuDoBrak.Name = "contextMenuDoBrak";
            this.contextMenuDoBrak.Size = new System.Drawing.Size(170, 0x16);
            this.contextMenuDoBrak.Text = "(brak)";
            this.contextMenuDoBrak.Click += new EventHandler(this.contextMenuDoBrak_Click);
            this.cbDoWszyscy.AutoSize = true;
            this.cbDoWszyscy.Location = new Point(0x1e9, 0x2a);
            this.cbDoWszyscy.Name = "cbDoWszyscy";
            this.cbDoWszyscy.Size = new System.Drawing.Size(150, 0x11);
            this.cbDoWszyscy.TabIndex = 10;
            this.cbDoWszyscy.Text = "Wszystkich użytkownikom";
            this.cbDoWszyscy.UseVisualStyleBackColor = true;
            this.cbDoWszyscy.MouseUp += new MouseEventHandler(this.cbDoWszyscy_MouseUp);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(11, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x1f5, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Użytkownik może przekazywać dokumenty użytkownikom (oprócz użytkowników wynikających z obiegu)";
            this.tabUzytkownicy.Controls.Add(this.cbUzytNadrzedny);
            this.tabUzytkownicy.Controls.Add(this.lstUzytkownicy);
            this.tabUzytkownicy.Controls.Add(this.cbUzytWszyscy);
            this.tabUzytkownicy.Controls.Add(this.label9);
            this.tabUzytkownicy.Location = new Point(4, 0x30);
            this.tabUzytkownicy.Name = "tabUzytkownicy";
            this.tabUzytkownicy.Padding = new Padding(3);
            this.tabUzytkownicy.Size = new System.Drawing.Size(0x28f, 0x115);
            this.tabUzytkownicy.TabIndex = 4;
            this.tabUzytkownicy.Text = "Dostęp do użytkowników";
            this.tabUzytkownicy.UseVisualStyleBackColor = true;
            this.cbUzytNadrzedny.AutoSize = true;
            this.cbUzytNadrzedny.Location = new Point(0x1b8, 0x41);
            this.cbUzytNadrzedny.Name = "cbUzytNadrzedny";
            this.cbUzytNadrzedny.Size = new System.Drawing.Size(0xb1, 0x11);
            this.cbUzytNadrzedny.TabIndex = 10;
            this.cbUzytNadrzedny.Text = "Nadrzędny (edycja, anulowanie)";
            this.cbUzytNadrzedny.UseVisualStyleBackColor = true;
            this.cbUzytNadrzedny.MouseUp += new MouseEventHandler(this.cbUzytNadrzedny_MouseUp);
            this.lstUzytkownicy.CheckBoxes = true;
            this.lstUzytkownicy.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.lstUzytkownicy.ContextMenuStrip = this.menuUzyt;
            this.lstUzytkownicy.FullRowSelect = true;
            this.lstUzytkownicy.Location = new Point(14, 0x2a);
            this.lstUzytkownicy.MultiSelect = false;
            this.lstUzytkownicy.Name = "lstUzytkownicy";
            this.lstUzytkownicy.Size = new System.Drawing.Size(0x1a0, 0xc9);
            this.lstUzytkownicy.TabIndex = 9;
            this.lstUzytkownicy.UseCompatibleStateImageBehavior = false;
            this.lstUzytkownicy.View = View.Details;
            this.lstUzytkownicy.ItemChecked += new ItemCheckedEventHandler(this.lstUzytkownicy_ItemChecked);
            this.columnHeader1.Text = "Użytkownik (komórka / nazwa)";
            this.columnHeader1.Width = 0x124;
            this.columnHeader2.Text = "Poziom dostępu";
            this.columnHeader2.Width = 100;
            this.menuUzyt.Items.AddRange(new ToolStripItem[] { this.StripMenuItemRownoprawny, this.StripMenuItemNadrzedny, this.StripMenuItemUzytBrak });
            this.menuUzyt.Name = "contextMenuPoziom";
            this.menuUzyt.Size = new System.Drawing.Size(0xab, 70);
            this.StripMenuItemRownoprawny.Name = "StripMenuItemRownoprawny";
            this.StripMenuItemRownoprawny.Size = new System.Drawing.Size(170, 0x16);
            this.StripMenuItemRownoprawny.Text = "Równoprawny";
            this.StripMenuItemRownoprawny.Click += new EventHandler(this.StripMenuItemRownoprawny_Click);
            this.StripMenuItemNadrzedny.Name = "StripMenuItemNadrzedny";
            this.StripMenuItemNadrzedny.Size = new System.Drawing.Size(170, 0x16);
            this.StripMenuItemNadrzedny.Text = "Nadrzędny";
            this.StripMenuItemNadrzedny.Click += new EventHandler(this.StripMenuItemNadrzedny_Click);
            this.StripMenuItemUzytBrak.Name = "StripMenuItemUzytBrak";
            this.StripMenuItemUzytBrak.Size = new System.Drawing.Size(170, 0x16);
            this.StripMenuItemUzytBrak.Text = "(brak)";
            this.StripMenuItemUzytBrak.Click += new EventHandler(this.StripMenuItemUzytBrak_Click);
            this.cbUzytWszyscy.AutoSize = true;
            this.cbUzytWszyscy.Location = new Point(0x1b8, 0x2a);
            this.cbUzytWszyscy.Name = "cbUzytWszyscy";
            this.cbUzytWszyscy.Size = new System.Drawing.Size(199, 0x11);
            this.cbUzytWszyscy.TabIndex = 8;
            this.cbUzytWszyscy.Text = "Dostęp do wszystkich użytkowników";
            this.cbUzytWszyscy.UseVisualStyleBackColor = true;
            this.cbUzytWszyscy.MouseUp += new MouseEventHandler(this.cbUzytWszyscy_MouseUp);
            this.label9.AutoSize = true;
            this.label9.Location = new Point(11, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0x25e, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Użytkownik ma dostęp do dokumentów  innych użytkowników (podgląd dokumentów posiadanych przez innych użytkowników)";
            this.tabWstrej.Controls.Add(this.cbDokWszystkie);
            this.tabWstrej.Controls.Add(this.lstDokumenty);
            this.tabWstrej.Controls.Add(this.label17);
            this.tabWstrej.Location = new Point(4, 0x30);
            this.tabWstrej.Name = "tabWstrej";
            this.tabWstrej.Padding = new Padding(3);
            this.tabWstrej.Size = new System.Drawing.Size(0x28f, 0x115);
            this.tabWstrej.TabIndex = 8;
            this.tabWstrej.Text = "Wstępna rejestracja dokumentów";
            this.tabWstrej.UseVisualStyleBackColor = true;
            this.tabWstrej.Enter += new EventHandler(this.tabWstrej_Enter);
            this.cbDokWszystkie.AutoSize = true;
            this.cbDokWszystkie.Location = new Point(0x1f7, 0x2a);
            this.cbDokWszystkie.Name = "cbDokWszystkie";
            this.cbDokWszystkie.Size = new System.Drawing.Size(0x81, 0x11);
            this.cbDokWszystkie.TabIndex = 0x13;
            this.cbDokWszystkie.Text = "Wszystkie dokumenty";
            this.cbDokWszystkie.UseVisualStyleBackColor = true;
            this.lstDokumenty.CheckBoxes = true;
            this.lstDokumenty.Columns.AddRange(new ColumnHeader[] { this.columnHeader8 });
            this.lstDokumenty.FullRowSelect = true;
            this.lstDokumenty.Location = new Point(14, 0x2a);
            this.lstDokumenty.MultiSelect = false;
            this.lstDokumenty.Name = "lstDokumenty";
            this.lstDokumenty.Size = new System.Drawing.Size(0x1d4, 0xc9);
            this.lstDokumenty.TabIndex = 0x12;
            this.lstDokumenty.UseCompatibleStateImageBehavior = false;
            this.lstDokumenty.View = View.Details;
            this.columnHeader8.Text = "Dokument (grupa / nazwa)";
            this.columnHeader8.Width = 0x1ac;
            this.label17.AutoSize = true;
            this.label17.Location = new Point(11, 14);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(0x103, 13);
            this.label17.TabIndex = 7;
            this.label17.Text = "Dokumenty rejestrowane wstępnie przez użytkownika";
            this.tabUrlop.Controls.Add(this.lstUrlopDef);
            this.tabUrlop.Controls.Add(this.cbUrlopDefGrupa);
            this.tabUrlop.Controls.Add(this.cbUrlopDefWszyscy);
            this.tabUrlop.Controls.Add(this.label18);
            this.tabUrlop.Controls.Add(this.cbUrlopGrupa);
            this.tabUrlop.Controls.Add(this.lstUrlop);
            this.tabUrlop.Controls.Add(this.cbUrlopWszyscy);
            this.tabUrlop.Controls.Add(this.label16);
            this.tabUrlop.Location = new Point(4, 0x30);
            this.tabUrlop.Name = "tabUrlop";
            this.tabUrlop.Padding = new Padding(3);
            this.tabUrlop.Size = new System.Drawing.Size(0x28f, 0x115);
            this.tabUrlop.TabIndex = 7;
            this.tabUrlop.Text = "Zastępstwa urlopowe";
            this.tabUrlop.UseVisualStyleBackColor = true;
            this.lstUrlopDef.CheckBoxes = true;
            this.lstUrlopDef.Columns.AddRange(new ColumnHeader[] { this.columnHeader9 });
            this.lstUrlopDef.FullRowSelect = true;
            this.lstUrlopDef.Location = new Point(330, 60);
            this.lstUrlopDef.MultiSelect = false;
            this.lstUrlopDef.Name = "lstUrlopDef";
            this.lstUrlopDef.Size = new System.Drawing.Size(310, 0xb7);
            this.lstUrlopDef.TabIndex = 0x16;
            this.lstUrlopDef.UseCompatibleStateImageBehavior = false;
            this.lstUrlopDef.View = View.Details;
            this.lstUrlopDef.ItemChecked += new ItemCheckedEventHandler(this.lstUrlopDef_ItemChecked);
            this.columnHeader9.Text = "Użytkownik (grupa / nazwa)";
            this.columnHeader9.Width = 300;
            this.cbUrlopDefGrupa.AutoSize = true;
            this.cbUrlopDefGrupa.Location = new Point(0x1e2, 0x25);
            this.cbUrlopDefGrupa.Name = "cbUrlopDefGrupa";
            this.cbUrlopDefGrupa.Size = new System.Drawing.Size(0x71, 0x11);
            this.cbUrlopDefGrupa.TabIndex = 0x15;
            this.cbUrlopDefGrupa.Text = "Wszystkim z grupy";
            this.cbUrlopDefGrupa.UseVisualStyleBackColor = true;
            this.cbUrlopDefGrupa.MouseUp += new MouseEventHandler(this.cbUrlopDefGrupa_MouseUp);
            this.cbUrlopDefWszyscy.AutoSize = true;
            this.cbUrlopDefWszyscy.Location = new Point(330, 0x25);
            this.cbUrlopDefWszyscy.Name = "cbUrlopDefWszyscy";
            this.cbUrlopDefWszyscy.Size = new System.Drawing.Size(0x92, 0x11);
            this.cbUrlopDefWszyscy.TabIndex = 20;
            this.cbUrlopDefWszyscy.Text = "Wszystkim użytkownikom";
            this.cbUrlopDefWszyscy.UseVisualStyleBackColor = true;
            this.cbUrlopDefWszyscy.MouseUp += new MouseEventHandler(this.cbUrlopDefWszyscy_MouseUp);
            this.label18.AutoSize = true;
            this.label18.Location = new Point(0x147, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(270, 13);
            this.label18.TabIndex = 0x13;
            this.label18.Text = "Użytkownik może definiować zastępstwa użytkownikom";
            this.cbUrlopGrupa.AutoSize = true;
            this.cbUrlopGrupa.Location = new Point(0x94, 0x25);
            this.cbUrlopGrupa.Name = "cbUrlopGrupa";
            this.cbUrlopGrupa.Size = new System.Drawing.Size(0x69, 0x11);
            this.cbUrlopGrupa.TabIndex = 0x12;
            this.cbUrlopGrupa.Text = "Wszyscy z grupy";
            this.cbUrlopGrupa.UseVisualStyleBackColor = true;
            this.cbUrlopGrupa.MouseUp += new MouseEventHandler(this.cbUrlopGrupa_MouseUp);
            this.lstUrlop.CheckBoxes = true;
            this.lstUrlop.Columns.AddRange(new ColumnHeader[] { this.columnHeader6 });
            this.lstUrlop.FullRowSelect = true;
            this.lstUrlop.Location = new Point(14, 60);
            this.lstUrlop.MultiSelect = false;
            this.lstUrlop.Name = "lstUrlop";
            this.lstUrlop.Size = new System.Drawing.Size(310, 0xb7);
            this.lstUrlop.TabIndex = 0x11;
            this.lstUrlop.UseCompatibleStateImageBehavior = false;
            this.lstUrlop.View = View.Details;
            this.lstUrlop.ItemChecked += new ItemCheckedEventHandler(this.lstUrlop_ItemChecked);
            this.columnHeader6.Text = "Użytkownik (grupa / nazwa)";
            this.columnHeader6.Width = 300;
            this.cbUrlopWszyscy.AutoSize = true;
            this.cbUrlopWszyscy.Location = new Point(13, 0x25);
            this.cbUrlopWszyscy.Name = "cbUrlopWszyscy";
            this.cbUrlopWszyscy.Size = new System.Drawing.Size(0x81, 0x11);
            this.cbUrlopWszyscy.TabIndex = 0x10;
            this.cbUrlopWszyscy.Text = "Wszyscy użytkownicy";
            this.cbUrlopWszyscy.UseVisualStyleBackColor = true;
            this.cbUrlopWszyscy.MouseUp += new MouseEventHandler(this.cbUrlopWszyscy_MouseUp);
            this.label16.AutoSize = true;
            this.label16.Location = new Point(11, 14);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(0xda, 13);
            this.label16.TabIndex = 15;
            this.label16.Text = "Użytkownika mogą zastępować użytkownicy";
            this.tabOgolne.Controls.Add(this.cbdok_mail_end);
            this.tabOgolne.Controls.Add(this.cbdok_mail_ma);
            this.tabOgolne.Controls.Add(this.txtuwagi);
            this.tabOgolne.Controls.Add(this.labUwagi);
            this.tabOgolne.Controls.Add(this.butemail);
            this.tabOgolne.Controls.Add(this.txtpokoj_nr);
            this.tabOgolne.Controls.Add(this.label13);
            this.tabOgolne.Controls.Add(this.txttelefon_kom);
            this.tabOgolne.Controls.Add(this.label12);
            this.tabOgolne.Controls.Add(this.txttelefon_wew);
            this.tabOgolne.Controls.Add(this.label11);
            this.tabOgolne.Controls.Add(this.txtemail);
            this.tabOgolne.Controls.Add(this.label10);
            this.tabOgolne.Location = new Point(4, 0x30);
            this.tabOgolne.Name = "tabOgolne";
            this.tabOgolne.Padding = new Padding(3);
            this.tabOgolne.Size = new System.Drawing.Size(0x28f, 0x115);
            this.tabOgolne.TabIndex = 5;
            this.tabOgolne.Text = "Informacje o użytkowniku";
            this.tabOgolne.UseVisualStyleBackColor = true;
            this.cbdok_mail_end.AutoSize = true;
            this.cbdok_mail_end.Location = new Point(0xc4, 0xe1);
            this.cbdok_mail_end.Name = "cbdok_mail_end";
            this.cbdok_mail_end.Size = new System.Drawing.Size(0x113, 0x11);
            this.cbdok_mail_end.TabIndex = 0x21;
            this.cbdok_mail_end.Text = "Powiadamiaj (mail) o zakończeniu obiegu dokumentu";
            this.cbdok_mail_end.UseVisualStyleBackColor = true;
            this.cbdok_mail_ma.AutoSize = true;
            this.cbdok_mail_ma.Location = new Point(0xc4, 0xca);
            this.cbdok_mail_ma.Name = "cbdok_mail_ma";
            this.cbdok_mail_ma.Size = new System.Drawing.Size(230, 0x11);
            this.cbdok_mail_ma.TabIndex = 0x20;
            this.cbdok_mail_ma.Text = "Powiadamiaj (mail) o otrzymaniu dokumentu";
            this.cbdok_mail_ma.UseVisualStyleBackColor = true;
            this.txtuwagi.Location = new Point(0xc4, 120);
            this.txtuwagi.MaxLength = 500;
            this.txtuwagi.Multiline = true;
            this.txtuwagi.Name = "txtuwagi";
            this.txtuwagi.Size = new System.Drawing.Size(0x159, 64);
            this.txtuwagi.TabIndex = 0x1f;
            this.labUwagi.AutoSize = true;
            this.labUwagi.Location = new Point(0x9b, 0x7b);
            this.labUwagi.Name = "labUwagi";
            this.labUwagi.Size = new System.Drawing.Size(0x25, 13);
            this.labUwagi.TabIndex = 30;
            this.labUwagi.Text = "Uwagi";
            this.butemail.Location = new Point(0x1b4, 40);
            this.butemail.Name = "butemail";
            this.butemail.Size = new System.Drawing.Size(0x21, 0x17);
            this.butemail.TabIndex = 0x1d;
            this.butemail.Text = "... >";
            this.butemail.UseVisualStyleBackColor = true;
            this.txtpokoj_nr.Location = new Point(0xc4, 0x5e);
            this.txtpokoj_nr.MaxLength = 10;
            this.txtpokoj_nr.Name = "txtpokoj_nr";
            this.txtpokoj_nr.Size = new System.Drawing.Size(0x3a, 20);
            this.txtpokoj_nr.TabIndex = 0x1c;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(0x89, 0x61);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(0x35, 0x0d);
            this.label13.TabIndex = 0x1b;
            this.label13.Text = "Nr pokoju";
            this.txttelefon_kom.Location = new Point(0xc4, 0x10);
            this.txttelefon_kom.MaxLength = 100;
            this.txttelefon_kom.Name = "txttelefon_kom";
            this.txttelefon_kom.Size = new System.Drawing.Size(0xa2, 20);
            this.txttelefon_kom.TabIndex = 0x1a;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x5c, 0x13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 13);
            this.label12.TabIndex = 0x19;
            this.label12.Text = "Telefon komórkowy";
            this.txttelefon_wew.Location = new Point(0xc4, 0x44);
            this.txttelefon_wew.MaxLength = 20;
            this.txttelefon_wew.Name = "txttelefon_wew";
            this.txttelefon_wew.Size = new System.Drawing.Size(0x56, 20);
            this.txttelefon_wew.TabIndex = 0x18;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x56, 71);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0x66, 0x0d);
            this.label11.TabIndex = 0x17;
            this.label11.Text = "Telefon wewnętrzny";
            this.txtemail.Location = new Point(0xc4, 42);
            this.txtemail.MaxLength = 30;
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(0xea, 20);
            this.txtemail.TabIndex = 0x16;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x36, 0x2d);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0x88, 0x0d);
            this.label10.TabIndex = 0x15;
            this.label10.Text = "Adres elektroniczny - E-mail";
            this.cmbbspu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbbspu.FormattingEnabled = true;
            this.cmbbspu.Location = new Point(0x16, 70);
            this.cmbbspu.MaxDropDownItems = 0x12;
            this.cmbbspu.Name = "cmbbspu";
            this.cmbbspu.Size = new System.Drawing.Size(0xe7, 0x15);
            this.cmbbspu.TabIndex = 11;
            this.cmbbspu.SelectedIndexChanged += new EventHandler(this.cmbbspu_SelectedIndexChanged);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x13, 0x36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Bezpośredni przełożony";
            this.txtstanowisko.Location = new Point(0x1f5, 0x1b);
            this.txtstanowisko.MaxLength = 30;
            this.txtstanowisko.Name = "txtstanowisko";
            this.txtstanowisko.Size = new System.Drawing.Size(180, 20);
            this.txtstanowisko.TabIndex = 9;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x1f2, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x67, 0x0d);
            this.label6.TabIndex = 8;
            this.label6.Text = "Stanowisko, funkcja";
            this.txtsymbol.Location = new Point(0xdb, 0x1c);
            this.txtsymbol.MaxLength = 30;
            this.txtsymbol.Name = "txtsymbol";
            this.txtsymbol.Size = new System.Drawing.Size(0x7d, 20);
            this.txtsymbol.TabIndex = 5;
            this.labSymbol.AutoSize = true;
            this.labSymbol.Location = new Point(0xd8, 11);
            this.labSymbol.Name = "labSymbol";
            this.labSymbol.Size = new System.Drawing.Size(0x29, 0x0d);
            this.labSymbol.TabIndex = 4;
            this.labSymbol.Text = "Symbol";
            this.labKomorka.AutoSize = true;
            this.labKomorka.Location = new Point(0x15e, 11);
            this.labKomorka.Name = "labKomorka";
            this.labKomorka.Size = new System.Drawing.Size(0x6a, 0x0d);
            this.labKomorka.TabIndex = 6;
            this.labKomorka.Text = "Grupa użytkowników";
            this.cmbkomorka.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbkomorka.FormattingEnabled = true;
            this.cmbkomorka.Location = new Point(350, 0x1b);
            this.cmbkomorka.MaxDropDownItems = 0x10;
            this.cmbkomorka.Name = "cmbkomorka";
            this.cmbkomorka.Size = new System.Drawing.Size(0x89, 0x15);
            this.cmbkomorka.TabIndex = 7;
            this.label15.AutoSize = true;
            this.label15.Location = new Point(0x101, 0x36);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0x31, 13);
            this.label15.TabIndex = 14;
            this.label15.Text = "Kontroler";
            this.cmbkonu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbkonu.FormattingEnabled = true;
            this.cmbkonu.Location = new Point(260, 70);
            this.cmbkonu.MaxDropDownItems = 0x12;
            this.cmbkonu.Name = "cmbkonu";
            this.cmbkonu.Size = new System.Drawing.Size(0xe3, 0x15);
            this.cmbkonu.TabIndex = 15;
            this.cmbkonu.SelectedIndexChanged += new EventHandler(this.cmbkonu_SelectedIndexChanged);
            this.cbukryj.AutoSize = true;
            this.cbukryj.Location = new Point(0x1f5, 100);
            this.cbukryj.Name = "cbukryj";
            this.cbukryj.Size = new System.Drawing.Size(0x8f, 0x11);
            this.cbukryj.TabIndex = 32;
            this.cbukryj.Text = "Wyłącz z obiegu z grupy";
            this.cbukryj.UseVisualStyleBackColor = true;
            this.cmbbspu3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbbspu3.FormattingEnabled = true;
            this.cmbbspu3.Location = new Point(260, 0x72);
            this.cmbbspu3.MaxDropDownItems = 0x12;
            this.cmbbspu3.Name = "cmbbspu3";
            this.cmbbspu3.Size = new System.Drawing.Size(0xe3, 0x15);
            this.cmbbspu3.TabIndex = 0x11;
            this.cmbbspu3.SelectedIndexChanged += new EventHandler(this.cmbbspu3_SelectedIndexChanged);
            this.label19.AutoSize = true;
            this.label19.Location = new Point(0x101, 0x62);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(0x81, 13);
            this.label19.TabIndex = 0x10;
            this.label19.Text = "Bezpośredni przełożony 3";
            this.label20.AutoSize = true;
            this.label20.Location = new Point(0x13, 0x62);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(0x81, 13);
            this.label20.TabIndex = 12;
            this.label20.Text = "Bezpośredni przełożony 2";
            this.cmbbspu2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbbspu2.FormattingEnabled = true;
            this.cmbbspu2.Location = new Point(0x16, 0x72);
            this.cmbbspu2.MaxDropDownItems = 0x12;
            this.cmbbspu2.Name = "cmbbspu2";
            this.cmbbspu2.Size = new System.Drawing.Size(0xe7, 0x15);
            this.cmbbspu2.TabIndex = 13;
            this.cmbbspu2.SelectedIndexChanged += new EventHandler(this.cmbbspu2_SelectedIndexChanged);
            this.cbzmianaprze.AutoSize = true;
            this.cbzmianaprze.Location = new Point(0x1f5, 0x7b);
            this.cbzmianaprze.Name = "cbzmianaprze";
            this.cbzmianaprze.Size = new System.Drawing.Size(0xb3, 0x11);
            this.cbzmianaprze.TabIndex = 0x21;
            this.cbzmianaprze.Text = "Zezwól na zmianę przełozonego";
            this.cbzmianaprze.UseVisualStyleBackColor = true;
            this.AcceptButton = this.butZapisz;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.butAnuluj;
            this.ClientSize = new System.Drawing.Size(0x2be, 0x236);
            base.Controls.Add(this.cbzmianaprze);
            base.Controls.Add(this.cmbbspu3);
            base.Controls.Add(this.label19);
            base.Controls.Add(this.label20);
            base.Controls.Add(this.cmbbspu2);
            base.Controls.Add(this.txthaslo2);
            base.Controls.Add(this.txtnazwa);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.labNrrej);
            base.Controls.Add(this.txthaslo);
            base.Controls.Add(this.cmbkonu);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.cbukryj);
            base.Controls.Add(this.txtlogin);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.cbblokada);
            base.Controls.Add(this.cbadmin);
            base.Controls.Add(this.label15);
            base.Controls.Add(this.txtsymbol);
            base.Controls.Add(this.cmbkomorka);
            base.Controls.Add(this.cbwirtualny);
            base.Controls.Add(this.labNazwa);
            base.Controls.Add(this.txtstanowisko);
            base.Controls.Add(this.labSymbol);
            base.Controls.Add(this.tabDostep);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.labKomorka);
            base.Controls.Add(this.cmbbspu);
            base.Controls.Add(this.butAnuluj);
            base.Controls.Add(this.butZapisz);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.txtidoso);
            base.Controls.Add(this.label4);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Location = new Point(200, 80);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "dlgWlasUser";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "Właściwości użytkownika";
            base.Load += new EventHandler(this.dlgUserWlas_Load);
            this.tabDostep.ResumeLayout(false);
            this.tabWprowadzanie.ResumeLayout(false);
            this.tabWprowadzanie.PerformLayout();
            this.menuPoziom.ResumeLayout(false);
            this.tabRejestry.ResumeLayout(false);
            this.tabRejestry.PerformLayout();
            this.tabOd.ResumeLayout(false);
            this.tabOd.PerformLayout();
            this.tabDo.ResumeLayout(false);
            this.tabDo.PerformLayout();
            this.menuDo.ResumeLayout(false);
            this.tabUzytkownicy.ResumeLayout(false);
            this.tabUzytkownicy.PerformLayout();
            this.menuUzyt.ResumeLayout(false);
            this.tabWstrej.ResumeLayout(false);
            this.tabWstrej.PerformLayout();
            this.tabUrlop.ResumeLayout(false);
            this.tabUrlop.PerformLayout();
            this.tabOgolne.ResumeLayout(false);
            this.tabOgolne.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Ties the second column of lstDo to the check: checking a row resets it to "Akceptacja"
        /// and unchecking sets "(brak)". Any other label must therefore be written after the row is
        /// checked. While some row is unchecked, both blanket boxes are cleared. With no row
        /// checked, cbDoBezAkcept is also disabled.
        /// </summary>
        private void lstDo_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                e.Item.SubItems[1].Text = "Akceptacja";
            }
            else
            {
                e.Item.SubItems[1].Text = "(brak)";
            }
            if (this.lstDo.Items.Count != this.lstDo.CheckedItems.Count)
            {
                this.cbDoWszyscy.Checked = false;
                this.cbDoBezAkcept.Checked = false;
            }
            if (this.lstDo.CheckedItems.Count == 0)
            {
                this.cbDoBezAkcept.Checked = false;
                this.cbDoBezAkcept.Enabled = false;
            }
            else
            {
                this.cbDoBezAkcept.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the blanket box as soon as some row is unchecked. Nothing checks it again when
        /// the last row is checked by hand.
        /// </summary>
        private void lstOd_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (this.lstOd.Items.Count != this.lstOd.CheckedItems.Count)
            {
                this.cbOdWszyscy.Checked = false;
            }
        }

        /// <summary>
        /// Same rule for the full-register list and its blanket box.
        /// </summary>
        private void lstRejestry_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (this.lstRejestry.Items.Count != this.lstRejestry.CheckedItems.Count)
            {
                this.cbRejWszystkie.Checked = false;
            }
        }

        /// <summary>
        /// Same rule for lstUrlop. The group box is not touched here, so it can remain checked
        /// after a manual edit.
        /// </summary>
        private void lstUrlop_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (this.lstUrlop.Items.Count != this.lstUrlop.CheckedItems.Count)
            {
                this.cbUrlopWszyscy.Checked = false;
            }
        }

        /// <summary>
        /// Same rule for lstUrlopDef and its "all users" box.
        /// </summary>
        private void lstUrlopDef_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (this.lstUrlopDef.Items.Count != this.lstUrlopDef.CheckedItems.Count)
            {
                this.cbUrlopDefWszyscy.Checked = false;
            }
        }

        /// <summary>
        /// Same rules as lstDo_ItemChecked, with "Równoprawny" as the default level and
        /// cbUzytNadrzedny as the box that is cleared and disabled.
        /// </summary>
        private void lstUzytkownicy_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                e.Item.SubItems[1].Text = "Równoprawny";
            }
            else
            {
                e.Item.SubItems[1].Text = "(brak)";
            }
            if (this.lstUzytkownicy.Items.Count != this.lstUzytkownicy.CheckedItems.Count)
            {
                this.cbUzytWszyscy.Checked = false;
                this.cbUzytNadrzedny.Checked = false;
            }
            if (this.lstUzytkownicy.CheckedItems.Count == 0)
            {
                this.cbUzytNadrzedny.Checked = false;
                this.cbUzytNadrzedny.Enabled = false;
            }
            else
            {
                this.cbUzytNadrzedny.Enabled = true;
            }
        }

        /// <summary>
        /// Same rules for the entry list, with "Wszystkie" as the default label. cbWprowWlasne is
        /// the box cleared and disabled when no register is checked.
        /// </summary>
        private void lstWprowadzanie_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                e.Item.SubItems[1].Text = "Wszystkie";
            }
            else
            {
                e.Item.SubItems[1].Text = "(brak)";
            }
            if (this.lstWprowadzanie.Items.Count != this.lstWprowadzanie.CheckedItems.Count)
            {
                this.cbWprowWszystkie.Checked = false;
                this.cbWprowWlasne.Checked = false;
            }
            if (this.lstWprowadzanie.CheckedItems.Count == 0)
            {
                this.cbWprowWlasne.Checked = false;
                this.cbWprowWlasne.Enabled = false;
            }
            else
            {
                this.cbWprowWlasne.Enabled = true;
            }
        }

        /// <summary>
        /// Acts on the selected register row and needs one, since SelectedItems[0] throws on an
        /// empty selection. The row is checked before labeling because lstWprowadzanie_ItemChecked
        /// would overwrite a label written first.
        /// </summary>
        private void menuWprowObce_Click(object sender, EventArgs e)
        {
            if (!this.lstWprowadzanie.SelectedItems[0].Checked)
            {
                this.lstWprowadzanie.SelectedItems[0].Checked = true;
            }
            this.lstWprowadzanie.SelectedItems[0].SubItems[1].Text = "Tylko obce";
            this.cbWprowWlasne.Checked = false;
            // The blanket box stays checked only if every row, checked or not, reads "Tylko obce".
            // A single unchecked row showing "(brak)" is enough to clear it.
            this.cbWprowObce.Checked = true;
            foreach (ListViewItem item in this.lstWprowadzanie.Items)
            {
                if (item.SubItems[1].Text != "Tylko obce")
                {
                    this.cbWprowObce.Checked = false;
                }
            }
        }

        /// <summary>
        /// Mirror of menuWprowObce_Click with "Tylko własne"; it clears cbWprowObce and checks
        /// cbWprowWlasne only when every row matches.
        /// </summary>
        private void menuWprowWlasne_Click(object sender, EventArgs e)
        {
            if (!this.lstWprowadzanie.SelectedItems[0].Checked)
            {
                this.lstWprowadzanie.SelectedItems[0].Checked = true;
            }
            this.lstWprowadzanie.SelectedItems[0].SubItems[1].Text = "Tylko własne";
            this.cbWprowObce.Checked = false;
            this.cbWprowWlasne.Checked = true;
            foreach (ListViewItem item in this.lstWprowadzanie.Items)
            {
                if (item.SubItems[1].Text != "Tylko własne")
                {
                    this.cbWprowWlasne.Checked = false;
                }
            }
        }

        /// <summary>
        /// Loads the user row, then each access list in turn from db_users_dostep, selecting each
        /// list's tab before filling it and returning to the first tab at the end. Assigning
        /// txtlogin raises txtlogin_TextChanged, which empties both password boxes. The login is
        /// therefore set before the decoded password, or the password would be wiped.
        /// </summary>
        private void Odczyt(int par_idoso)
        {
            string query = "SELECT * FROM db_users WHERE user_id = " + par_idoso.ToString();
            OleDbDataReader reader = FunBaza.ExecuteReader(query);
            // A missing row leaves the fields as the Designer built them; the access lists are
            // still loaded.
            if (reader != null)
            {
                if (reader.Read())
                {
                    this.txtnazwa.Text = reader["nazwa"].ToString();
                    this.txtsymbol.Text = reader["symbol"].ToString();
                    FunBaza.ComboBoxSetValue(this.cmbkomorka, reader["grupa_id"].ToString());
                    this.cbadmin.Checked = FunBaza.ToBoolean(reader["admin"]);
                    this.cbblokada.Checked = FunBaza.ToBoolean(reader["blokada"]);
                    this.cbukryj.Checked = FunBaza.ToBoolean(reader["ukryj"]);
                    this.cbwirtualny.Checked = FunBaza.ToBoolean(reader["wirtualny"]);
                    this.cbzmianaprze.Checked = FunBaza.ToBoolean(reader["zmianaprze"]);
                    this.txtlogin.Text = reader["login"].ToString();
                    this.txthaslo.Text = FunHas.HasloDekoduj(reader["haslo"].ToString(), this.txtlogin.Text);
                    this.txtstanowisko.Text = reader["stanowisko"].ToString();
                    FunBaza.ComboBoxSetValue(this.cmbbspu, reader["user_id_nad"].ToString());
                    FunBaza.ComboBoxSetValue(this.cmbbspu2, reader["user_id_nad2"].ToString());
                    FunBaza.ComboBoxSetValue(this.cmbkonu, reader["user_id_kon"].ToString());
                    FunBaza.ComboBoxSetValue(this.cmbbspu3, reader["user_id_nad3"].ToString());
                    this.txtemail.Text = reader["email"].ToString();
                    this.txttelefon_wew.Text = reader["telefon_wew"].ToString();
                    this.txttelefon_kom.Text = reader["telefon_kom"].ToString();
                    this.txtpokoj_nr.Text = reader["pokoj_nr"].ToString();
                    this.txtuwagi.Text = reader["uwagi"].ToString();
                    this.cbdok_mail_ma.Checked = FunBaza.ToBoolean(reader["mail_dok_ma"]);
                    this.cbdok_mail_end.Checked = FunBaza.ToBoolean(reader["mail_dok_end"]);
                }
                reader.Close();
            }
            // Cleared after the assignments above, which raise the password TextChanged handlers,
            // so only later typing counts as a change.
            this.akt_zmiana_hasla = false;
            this.tabDostep.SelectedTab = this.tabWprowadzanie;
            // Each list's dostep and uprawnienia are read by two ExecuteSelectStr calls with "" as
            // the second argument. An empty value is wrapped as ",," later, and that matches no
            // row.
            string par_dosrej = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'for_rejestry_wpr' ", "");
            string par_uprrej = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'for_rejestry_wpr' ", "");
            // Entry rights are loaded before the document tab because OdczytDokumenty derives its
            // document list from the registers checked here.
            this.OdczytWprowadzanie(this.akt_idoso, par_dosrej, par_uprrej);
            this.tabDostep.SelectedTab = this.tabOd;
            par_dosrej = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_od' ", "");
            par_uprrej = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_od' ", "");
            this.OdczytOd(this.akt_idoso, par_dosrej, par_uprrej);
            this.tabDostep.SelectedTab = this.tabDo;
            par_dosrej = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_do' ", "");
            par_uprrej = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_do' ", "");
            this.OdczytDo(this.akt_idoso, par_dosrej, par_uprrej);
            this.tabDostep.SelectedTab = this.tabRejestry;
            par_dosrej = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'for_rejestry' ", "");
            par_uprrej = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'for_rejestry' ", "");
            this.OdczytRejestry(this.akt_idoso, par_dosrej, par_uprrej);
            this.tabDostep.SelectedTab = this.tabUzytkownicy;
            par_dosrej = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users' ", "");
            par_uprrej = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users' ", "");
            this.OdczytUzytkownicy(this.akt_idoso, par_dosrej, par_uprrej);
            this.tabDostep.SelectedTab = this.tabUrlop;
            par_dosrej = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_urlop' ", "");
            par_uprrej = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_urlop' ", "");
            this.OdczytUrlop(this.akt_idoso, par_dosrej, par_uprrej);
            par_dosrej = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_urlopdef' ", "");
            par_uprrej = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_urlopdef' ", "");
            this.OdczytUrlopDef(this.akt_idoso, par_dosrej, par_uprrej);
            this.tabDostep.SelectedTab = this.tabWstrej;
            // Kept in fields because tabWstrej_Enter rebuilds the document list later from these
            // values.
            this.akt_dosdok = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'slo_dokumenty' ", "");
            this.akt_uprdok = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'slo_dokumenty' ", "");
            this.OdczytDokumenty(this.akt_idoso, this.akt_dosdok, this.akt_uprdok);
            this.tabDostep.SelectedIndex = 0;
            // Cleared last, after ComboBoxSetValue and the Load fill have raised the combo
            // selection handlers.
            this.zmiana_przelozeni = false;
        }

        /// <summary>
        /// Fills lstDo with every user except the edited one. Users whose grupa_id joins a
        /// db_users_grupy row come first as "group / name", then users with grupa_id 0 by name
        /// alone. The stored lists are wrapped in commas so membership is an exact token match.
        /// Example: dostep "3,12" becomes ",3,12,", and row 2 looks for ",2,", which is not found
        /// even though "12" contains "2".
        /// </summary>
        private void OdczytDo(int par_idoso, string par_dososo, string par_uproso)
        {
            par_dososo = "," + par_dososo + ",";
            par_uproso = "," + par_uproso + ",";
            string query = "SELECT o.user_id as id, g.nazwa + ' / ' + o.nazwa as nazwa FROM db_users o, db_users_grupy as g WHERE o.user_id != " + par_idoso.ToString() + " and o.grupa_id = g.grupa_id ORDER BY g.nazwa, o.nazwa";
            OleDbDataReader reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["id"].ToString()
                    };
                    // Every row starts with "(brak)" so that SubItems[1] exists for the handlers
                    // and for Zapisz.
                    item.SubItems.Add("(brak)");
                    if ((par_dososo == ",wszystkie,") | (par_dososo.IndexOf("," + item.Tag.ToString() + ",") >= 0))
                    {
                        item.Checked = true;
                    }
                    this.lstDo.Items.Add(item);
                    // The label is set after Add, so a check handler run during insertion cannot
                    // overwrite it. A row counts as unaccepted when the stored word is "bezakcept"
                    // or its own token with "b" occurs, for example ",2b," for row 2.
                    if (item.Checked && ((par_uproso == ",bezakcept,") | (par_uproso.IndexOf("," + item.Tag.ToString() + "b,") >= 0)))
                    {
                        this.lstDo.Items[this.lstDo.Items.Count - 1].SubItems[1].Text = "Bez akceptacji";
                    }
                }
                reader.Close();
            }
            query = "SELECT user_id, nazwa FROM db_users WHERE user_id !=" + par_idoso.ToString() + " and grupa_id = 0 ORDER BY nazwa";
            reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item2 = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["user_id"].ToString()
                    };
                    item2.SubItems.Add("(brak)");
                    if ((par_dososo == ",wszystkie,") | (par_dososo.IndexOf("," + item2.Tag.ToString() + ",") >= 0))
                    {
                        item2.Checked = true;
                    }
                    this.lstDo.Items.Add(item2);
                    if (item2.Checked && ((par_uproso == ",bezakcept,") | (par_uproso.IndexOf("," + item2.Tag.ToString() + "b,") >= 0)))
                    {
                        this.lstDo.Items[this.lstDo.Items.Count - 1].SubItems[1].Text = "Bez akceptacji";
                    }
                }
                reader.Close();
            }
            // The blanket boxes are set directly. Assigning Checked in code does not raise their
            // MouseUp handlers, so the rows are not rewritten.
            if (par_dososo == ",wszystkie,")
            {
                this.cbDoWszyscy.Checked = true;
            }
            if (par_uproso == ",bezakcept,")
            {
                this.cbDoBezAkcept.Checked = true;
            }
        }

        /// <summary>
        /// Lists the documents that belong to the registers checked on the entry tab. It rebuilds
        /// that register selection the same way Zapisz does, reads the comma lists in
        /// for_rejestry.dokumenty for those registers, and restricts slo_dokumenty to the combined
        /// ids. The checks come from par_dosdok. The list is cleared first, so repeated calls do
        /// not duplicate rows.
        /// </summary>
        private void OdczytDokumenty(int par_idoso, string par_dosdok, string par_uprdok)
        {
            this.lstDokumenty.Items.Clear();
            string str = "";
            if (this.cbWprowWszystkie.Checked)
            {
                str = "wszystkie";
            }
            else
            {
                str = "";
                foreach (ListViewItem item in this.lstWprowadzanie.Items)
                {
                    if (item.Checked)
                    {
                        str = str + item.Tag.ToString() + ",";
                    }
                }
                if (str.Length > 0)
                {
                    str = str.Substring(0, str.Length - 1);
                }
            }
            // No checked register gives the rej_id = -1 filter, and "wszystkie" gives no filter,
            // so every register is read. Otherwise the checked ids go into the filter: registers 3
            // and 7 give WHERE rej_id in (3,7).
            string str2 = "";
            if (str.Length == 0)
            {
                str2 = " WHERE rej_id = -1 ";
            }
            else if ((str.Length > 0) & (str != "wszystkie"))
            {
                str2 = " WHERE rej_id in (" + str + ") ";
            }
            string str3 = "";
            string query = " SELECT dokumenty FROM for_rejestry " + str2;
            using (OleDbDataReader reader = FunBaza.ExecuteReader(query))
            {
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        // Non-empty dokumenty values are joined with commas: "1,2", "" and "5"
                        // give "1,2,5".
                        string str5 = reader["dokumenty"].ToString();
                        if (str5.Length > 0)
                        {
                            if (str3.Length > 0)
                            {
                                str3 = str3 + "," + str5;
                            }
                            else
                            {
                                str3 = str5;
                            }
                        }
                    }
                    reader.Close();
                }
            }
            // With no ids collected, the dok_id = -1 filter stays. Otherwise the example above
            // becomes dok_id IN (1,2,5).
            string str4 = " And s.dok_id = -1 ";
            if (str3.Length > 0)
            {
                str4 = " And s.dok_id IN (" + str3 + ") ";
            }
            par_dosdok = "," + par_dosdok + ",";
            query = "SELECT s.dok_id as id, g.nazwa + ' / ' + s.nazwa as nazwa FROM slo_dokumenty as s, slo_dokumenty_grupy as g WHERE s.grupa_id = g.grupa_id " + str4 + " ORDER BY g.nazwa, s.nazwa";
            OleDbDataReader reader2 = FunBaza.ExecuteReader(query);
            if (reader2 != null)
            {
                while (reader2.Read())
                {
                    ListViewItem item2 = new ListViewItem(reader2["nazwa"].ToString()) {
                        Tag = reader2["id"].ToString()
                    };
                    if ((par_dosdok == ",wszystkie,") | (par_dosdok.IndexOf("," + item2.Tag.ToString() + ",") >= 0))
                    {
                        item2.Checked = true;
                    }
                    this.lstDokumenty.Items.Add(item2);
                }
                reader2.Close();
            }
            // Documents with grupa_id 0 are added second, under the same id filter and without a
            // group prefix.
            query = "SELECT s.dok_id, s.nazwa FROM slo_dokumenty as s WHERE s.grupa_id = 0 " + str4 + " ORDER BY nazwa";
            reader2 = FunBaza.ExecuteReader(query);
            if (reader2 != null)
            {
                while (reader2.Read())
                {
                    ListViewItem item3 = new ListViewItem(reader2["nazwa"].ToString()) {
                        Tag = reader2["dok_id"].ToString()
                    };
                    item3.SubItems.Add("(brak)");
                    if ((par_dosdok == ",wszystkie,") | (par_dosdok.IndexOf("," + item3.Tag.ToString() + ",") >= 0))
                    {
                        item3.Checked = true;
                    }
                    this.lstDokumenty.Items.Add(item3);
                }
                reader2.Close();
            }
            if (par_dosdok == ",wszystkie,")
            {
                this.cbDokWszystkie.Checked = true;
            }
        }

        /// <summary>
        /// Same two-query fill as OdczytDo without a second column; par_uproso is never read.
        /// </summary>
        private void OdczytOd(int par_idoso, string par_dososo, string par_uproso)
        {
            par_dososo = "," + par_dososo + ",";
            string query = "SELECT o.user_id as id, g.nazwa + ' / ' + o.nazwa as nazwa FROM db_users o, db_users_grupy as g WHERE o.user_id != " + par_idoso.ToString() + " and o.grupa_id = g.grupa_id ORDER BY g.nazwa, o.nazwa";
            OleDbDataReader reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["id"].ToString()
                    };
                    if ((par_dososo == ",wszystkie,") | (par_dososo.IndexOf("," + item.Tag.ToString() + ",") >= 0))
                    {
                        item.Checked = true;
                    }
                    this.lstOd.Items.Add(item);
                }
                reader.Close();
            }
            query = "SELECT user_id, nazwa FROM db_users WHERE user_id !=" + par_idoso.ToString() + " and grupa_id = 0 ORDER BY nazwa";
            reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item2 = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["user_id"].ToString()
                    };
                    if ((par_dososo == ",wszystkie,") | (par_dososo.IndexOf("," + item2.Tag.ToString() + ",") >= 0))
                    {
                        item2.Checked = true;
                    }
                    this.lstOd.Items.Add(item2);
                }
                reader.Close();
            }
            if (par_dososo == ",wszystkie,")
            {
                this.cbOdWszyscy.Checked = true;
            }
        }

        /// <summary>
        /// Lists every register, grouped ones first and then those with grupa_id 0. The checks come
        /// from par_dosrej alone, since no query here depends on the user.
        /// </summary>
        private void OdczytRejestry(int par_idoso, string par_dosrej, string par_uprrej)
        {
            par_dosrej = "," + par_dosrej + ",";
            string query = "SELECT r.rej_id as id, g.nazwa + ' / ' + r.nazwa as nazwa FROM for_rejestry as r, for_rejestry_grupy as g WHERE r.grupa_id = g.grupa_id ORDER BY g.nazwa, r.nazwa";
            OleDbDataReader reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["id"].ToString()
                    };
                    if ((par_dosrej == ",wszystkie,") | (par_dosrej.IndexOf("," + item.Tag.ToString() + ",") >= 0))
                    {
                        item.Checked = true;
                    }
                    this.lstRejestry.Items.Add(item);
                }
                reader.Close();
            }
            query = "SELECT rej_id, nazwa FROM for_rejestry WHERE grupa_id = 0 ORDER BY nazwa";
            reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item2 = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["rej_id"].ToString()
                    };
                    item2.SubItems.Add("(brak)");
                    if ((par_dosrej == ",wszystkie,") | (par_dosrej.IndexOf("," + item2.Tag.ToString() + ",") >= 0))
                    {
                        item2.Checked = true;
                    }
                    this.lstRejestry.Items.Add(item2);
                }
                reader.Close();
            }
            if (par_dosrej == ",wszystkie,")
            {
                this.cbRejWszystkie.Checked = true;
            }
        }

        /// <summary>
        /// Same user fill as OdczytOd, plus the "grupa" marker. That marker matches no row as an
        /// id, so the group handler is run afterwards to check rows by current grupa_id.
        /// </summary>
        private void OdczytUrlop(int par_idoso, string par_dososo, string par_uproso)
        {
            par_dososo = "," + par_dososo + ",";
            string query = "SELECT o.user_id as id, g.nazwa + ' / ' + o.nazwa as nazwa FROM db_users o, db_users_grupy as g WHERE o.user_id != " + par_idoso.ToString() + " and o.grupa_id = g.grupa_id ORDER BY g.nazwa, o.nazwa";
            OleDbDataReader reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["id"].ToString()
                    };
                    if ((par_dososo == ",wszystkie,") | (par_dososo.IndexOf("," + item.Tag.ToString() + ",") >= 0))
                    {
                        item.Checked = true;
                    }
                    this.lstUrlop.Items.Add(item);
                }
                reader.Close();
            }
            query = "SELECT user_id, nazwa FROM db_users WHERE user_id !=" + par_idoso.ToString() + " and grupa_id = 0 ORDER BY nazwa";
            reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item2 = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["user_id"].ToString()
                    };
                    if ((par_dososo == ",wszystkie,") | (par_dososo.IndexOf("," + item2.Tag.ToString() + ",") >= 0))
                    {
                        item2.Checked = true;
                    }
                    this.lstUrlop.Items.Add(item2);
                }
                reader.Close();
            }
            if (par_dososo == ",wszystkie,")
            {
                this.cbUrlopWszyscy.Checked = true;
            }
            else if (par_dososo == ",grupa,")
            {
                this.cbUrlopGrupa.Checked = true;
                this.cbUrlopGrupa_MouseUp(null, null);
            }
        }

        /// <summary>
        /// Same as OdczytUrlop for lstUrlopDef and its two blanket boxes.
        /// </summary>
        private void OdczytUrlopDef(int par_idoso, string par_dososo, string par_uproso)
        {
            par_dososo = "," + par_dososo + ",";
            string query = "SELECT o.user_id as id, g.nazwa + ' / ' + o.nazwa as nazwa FROM db_users o, db_users_grupy as g WHERE o.user_id != " + par_idoso.ToString() + " and o.grupa_id = g.grupa_id ORDER BY g.nazwa, o.nazwa";
            OleDbDataReader reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["id"].ToString()
                    };
                    if ((par_dososo == ",wszystkie,") | (par_dososo.IndexOf("," + item.Tag.ToString() + ",") >= 0))
                    {
                        item.Checked = true;
                    }
                    this.lstUrlopDef.Items.Add(item);
                }
                reader.Close();
            }
            query = "SELECT user_id, nazwa FROM db_users WHERE user_id !=" + par_idoso.ToString() + " and grupa_id = 0 ORDER BY nazwa";
            reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item2 = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["user_id"].ToString()
                    };
                    if ((par_dososo == ",wszystkie,") | (par_dososo.IndexOf("," + item2.Tag.ToString() + ",") >= 0))
                    {
                        item2.Checked = true;
                    }
                    this.lstUrlopDef.Items.Add(item2);
                }
                reader.Close();
            }
            if (par_dososo == ",wszystkie,")
            {
                this.cbUrlopDefWszyscy.Checked = true;
            }
            else if (par_dososo == ",grupa,")
            {
                this.cbUrlopDefGrupa.Checked = true;
                this.cbUrlopDefGrupa_MouseUp(null, null);
            }
        }

        /// <summary>
        /// Fills lstUzytkownicy. A checked row becomes "Nadrzędny" when uprawnienia is the word
        /// "nadrzędny" or contains its own token, for example ",4n," for row 4.
        /// </summary>
        private void OdczytUzytkownicy(int par_idoso, string par_dososo, string par_uproso)
        {
            par_dososo = "," + par_dososo + ",";
            par_uproso = "," + par_uproso + ",";
            string query = "SELECT o.user_id as id, g.nazwa + ' / ' + o.nazwa as nazwa FROM db_users o, db_users_grupy as g WHERE o.user_id != " + par_idoso.ToString() + " and o.grupa_id = g.grupa_id ORDER BY g.nazwa, o.nazwa";
            OleDbDataReader reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["id"].ToString()
                    };
                    item.SubItems.Add("(brak)");
                    if ((par_dososo == ",wszystkie,") | (par_dososo.IndexOf("," + item.Tag.ToString() + ",") >= 0))
                    {
                        item.Checked = true;
                    }
                    this.lstUzytkownicy.Items.Add(item);
                    if (item.Checked && ((par_uproso == ",nadrzędny,") | (par_uproso.IndexOf("," + item.Tag.ToString() + "n,") >= 0)))
                    {
                        this.lstUzytkownicy.Items[this.lstUzytkownicy.Items.Count - 1].SubItems[1].Text = "Nadrzędny";
                    }
                }
                reader.Close();
            }
            query = "SELECT user_id, nazwa FROM db_users WHERE user_id !=" + par_idoso.ToString() + " and grupa_id = 0 ORDER BY nazwa";
            reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item2 = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["user_id"].ToString()
                    };
                    item2.SubItems.Add("(brak)");
                    if ((par_dososo == ",wszystkie,") | (par_dososo.IndexOf("," + item2.Tag.ToString() + ",") >= 0))
                    {
                        item2.Checked = true;
                    }
                    this.lstUzytkownicy.Items.Add(item2);
                    if (item2.Checked && ((par_uproso == ",nadrzędny,") | (par_uproso.IndexOf("," + item2.Tag.ToString() + "n,") >= 0)))
                    {
                        this.lstUzytkownicy.Items[this.lstUzytkownicy.Items.Count - 1].SubItems[1].Text = "Nadrzędny";
                    }
                }
                reader.Close();
            }
            if (par_dososo == ",wszystkie,")
            {
                this.cbUzytWszyscy.Checked = true;
            }
            if (par_uproso == ",nadrzędny,")
            {
                this.cbUzytNadrzedny.Checked = true;
            }
        }

        /// <summary>
        /// Fills lstWprowadzanie from for_rejestry, grouped registers first. A checked row is
        /// labeled "Tylko własne" when uprawnienia is "własne" or holds its id with "u". Otherwise
        /// it is labeled "Tylko obce" when uprawnienia is "obce" or holds its id with "o". Example:
        /// ",3u,8o," marks row 3 własne and row 8 obce, and row 5 gets neither restriction.
        /// </summary>
        private void OdczytWprowadzanie(int par_idoso, string par_dosrej, string par_uprrej)
        {
            par_dosrej = "," + par_dosrej + ",";
            par_uprrej = "," + par_uprrej + ",";
            string query = "SELECT r.rej_id as id, g.nazwa + ' / ' + r.nazwa as nazwa FROM for_rejestry as r, for_rejestry_grupy as g WHERE r.grupa_id = g.grupa_id ORDER BY g.nazwa, r.nazwa";
            OleDbDataReader reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["id"].ToString()
                    };
                    item.SubItems.Add("(brak)");
                    if ((par_dosrej == ",wszystkie,") | (par_dosrej.IndexOf("," + item.Tag.ToString() + ",") >= 0))
                    {
                        item.Checked = true;
                    }
                    this.lstWprowadzanie.Items.Add(item);
                    if (item.Checked)
                    {
                        if ((par_uprrej == ",własne,") | (par_uprrej.IndexOf("," + item.Tag.ToString() + "u,") >= 0))
                        {
                            this.lstWprowadzanie.Items[this.lstWprowadzanie.Items.Count - 1].SubItems[1].Text = "Tylko własne";
                        }
                        else if ((par_uprrej == ",obce,") | (par_uprrej.IndexOf("," + item.Tag.ToString() + "o,") >= 0))
                        {
                            this.lstWprowadzanie.Items[this.lstWprowadzanie.Items.Count - 1].SubItems[1].Text = "Tylko obce";
                        }
                    }
                }
                reader.Close();
            }
            query = "SELECT rej_id, nazwa FROM for_rejestry WHERE grupa_id = 0 ORDER BY nazwa";
            reader = FunBaza.ExecuteReader(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    ListViewItem item2 = new ListViewItem(reader["nazwa"].ToString()) {
                        Tag = reader["rej_id"].ToString()
                    };
                    item2.SubItems.Add("(brak)");
                    if ((par_dosrej == ",wszystkie,") | (par_dosrej.IndexOf("," + item2.Tag.ToString() + ",") >= 0))
                    {
                        item2.Checked = true;
                    }
                    this.lstWprowadzanie.Items.Add(item2);
                    if (item2.Checked)
                    {
                        if ((par_uprrej == ",własne,") | (par_uprrej.IndexOf("," + item2.Tag.ToString() + "u,") >= 0))
                        {
                            this.lstWprowadzanie.Items[this.lstWprowadzanie.Items.Count - 1].SubItems[1].Text = "Tylko własne";
                        }
                        else if ((par_uprrej == ",obce,") | (par_uprrej.IndexOf("," + item2.Tag.ToString() + "o,") >= 0))
                        {
                            this.lstWprowadzanie.Items[this.lstWprowadzanie.Items.Count - 1].SubItems[1].Text = "Tylko obce";
                        }
                    }
                }
                reader.Close();
            }
            // The blanket and restriction boxes are restored only from exact stored markers, never
            // from per-row codes.
            if (par_dosrej == ",wszystkie,")
            {
                this.cbWprowWszystkie.Checked = true;
            }
            if (par_uprrej == ",własne,")
            {
                this.cbWprowWlasne.Checked = true;
            }
            if (par_uprrej == ",obce,")
            {
                this.cbWprowObce.Checked = true;
            }
        }

        /// <summary>
        /// Marks the selected user row "Nadrzędny". The row is checked first so that
        /// lstUzytkownicy_ItemChecked cannot replace the label. Afterwards cbUzytNadrzedny stays
        /// checked only if every row now reads "Nadrzędny". Needs a selected row.
        /// </summary>
        private void StripMenuItemNadrzedny_Click(object sender, EventArgs e)
        {
            if (!this.lstUzytkownicy.SelectedItems[0].Checked)
            {
                this.lstUzytkownicy.SelectedItems[0].Checked = true;
            }
            this.lstUzytkownicy.SelectedItems[0].SubItems[1].Text = "Nadrzędny";
            this.cbUzytNadrzedny.Checked = true;
            foreach (ListViewItem item in this.lstUzytkownicy.Items)
            {
                if (item.SubItems[1].Text != "Nadrzędny")
                {
                    this.cbUzytNadrzedny.Checked = false;
                }
            }
        }

        /// <summary>
        /// Checking an unchecked row already labels it through the ItemChecked handler. The
        /// explicit label also covers a row that was checked and marked "Nadrzędny". One
        /// equal-rights row means the blanket box can no longer apply.
        /// </summary>
        private void StripMenuItemRownoprawny_Click(object sender, EventArgs e)
        {
            this.lstUzytkownicy.SelectedItems[0].Checked = true;
            this.lstUzytkownicy.SelectedItems[0].SubItems[1].Text = "Równoprawny";
            this.cbUzytNadrzedny.Checked = false;
        }

        /// <summary>
        /// Unchecking raises lstUzytkownicy_ItemChecked, which writes "(brak)" and clears or
        /// disables the blanket boxes.
        /// </summary>
        private void StripMenuItemUzytBrak_Click(object sender, EventArgs e)
        {
            this.lstUzytkownicy.SelectedItems[0].Checked = false;
            this.cbUzytNadrzedny.Checked = false;
        }

        /// <summary>
        /// Unchecking the selected register makes its handler write "(brak)" and clear the blanket
        /// boxes.
        /// </summary>
        private void ToolStripMenuItemBrak_Click(object sender, EventArgs e)
        {
            this.lstWprowadzanie.SelectedItems[0].Checked = false;
            this.cbWprowWlasne.Checked = false;
        }

        /// <summary>
        /// Wired to menuWprowWszystkie. It checks the selected register with no restriction and
        /// clears both restriction boxes, since that row now breaks any blanket restriction.
        /// </summary>
        private void ToolStripMenuItemEdycja_Click(object sender, EventArgs e)
        {
            this.lstWprowadzanie.SelectedItems[0].Checked = true;
            this.lstWprowadzanie.SelectedItems[0].SubItems[1].Text = "Wszystkie";
            this.cbWprowWlasne.Checked = false;
            this.cbWprowObce.Checked = false;
        }

        /// <summary>
        /// Any edit arms the password branch of Zapisz, including the clearing done by
        /// txtlogin_TextChanged.
        /// </summary>
        private void txthaslo_TextChanged(object sender, EventArgs e)
        {
            this.akt_zmiana_hasla = true;
        }

        private void txthaslo2_TextChanged(object sender, EventArgs e)
        {
            this.akt_zmiana_hasla = true;
        }

        /// <summary>
        /// Empties both password boxes whenever the login changes, since the stored password is
        /// encoded together with the login. The clearing raises the password handlers, so Zapisz
        /// then asks for matching entries or for confirmation of an empty password.
        /// </summary>
        private void txtlogin_TextChanged(object sender, EventArgs e)
        {
            this.txthaslo.Text = "";
            this.txthaslo2.Text = "";
        }

        /// <summary>
        /// Called once per list row by the two group handlers, so their cost grows with the number
        /// of users listed.
        /// </summary>
        private int UserGrupaID(int par_userid)
        {
            return FunBaza.ExecuteSelectInt("SELECT grupa_id FROM db_users WHERE user_id = " + par_userid.ToString(), 0, 0);
        }

        /// <summary>
        /// Sets the selected passed-to row to accepted delivery and clears cbDoBezAkcept, since at
        /// least one row is now not "Bez akceptacji".
        /// </summary>
        private void contextMenuDoAkceptacja_Click(object sender, EventArgs e)
        {
            this.lstDo.SelectedItems[0].Checked = true;
            this.lstDo.SelectedItems[0].SubItems[1].Text = "Akceptacja";
            this.cbDoBezAkcept.Checked = false;
        }

        /// <summary>
        /// Same pattern as StripMenuItemNadrzedny_Click: check, then label, then keep cbDoBezAkcept
        /// checked only if every row reads "Bez akceptacji".
        /// </summary>
        private void contextMenuDoBezAkcept_Click(object sender, EventArgs e)
        {
            if (!this.lstDo.SelectedItems[0].Checked)
            {
                this.lstDo.SelectedItems[0].Checked = true;
            }
            this.lstDo.SelectedItems[0].SubItems[1].Text = "Bez akceptacji";
            this.cbDoBezAkcept.Checked = true;
            foreach (ListViewItem item in this.lstDo.Items)
            {
                if (item.SubItems[1].Text != "Bez akceptacji")
                {
                    this.cbDoBezAkcept.Checked = false;
                }
            }
        }

        /// <summary>
        /// Unchecking the selected row makes lstDo_ItemChecked write "(brak)". The blanket box is
        /// cleared as well.
        /// </summary>
        private void contextMenuDoBrak_Click(object sender, EventArgs e)
        {
            this.lstDo.SelectedItems[0].Checked = false;
            this.cbDoBezAkcept.Checked = false;
        }

        /// <summary>
        /// Captures the current document checks into akt_dosdok before rebuilding from the current
        /// register choice, so the checks survive. The trailing comma does no harm: "1,2," is
        /// wrapped as ",1,2,," and still contains ",1,". When no rows are listed, akt_dosdok keeps
        /// its earlier value, the one Odczyt read.
        /// </summary>
        private void tabWstrej_Enter(object sender, EventArgs e)
        {
            if (this.lstDokumenty.Items.Count > 0)
            {
                this.akt_dosdok = "";
                foreach (ListViewItem item in this.lstDokumenty.CheckedItems)
                {
                    this.akt_dosdok = this.akt_dosdok + item.Tag.ToString() + ",";
                }
            }
            this.OdczytDokumenty(this.akt_idoso, this.akt_dosdok, this.akt_uprdok);
        }
    }
}
