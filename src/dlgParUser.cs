/*
 * Shows the logged-in user's db_users record and saves the fields the user may change. Load takes
 * login and name from ParBaza and the rest from the row matching ParBaza.UserID. OK first checks
 * that both password boxes match. It then updates contact data and mail flags, then the password
 * if one was typed, and finally reloads the user into ParBaza.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Dane zalogowanego użytkownika (db_users), które zmienia on sam: kontakt, powiadomienia
    /// pocztą i hasło. Po zapisie ParBaza odczytuje użytkownika ponownie.
    /// </summary>
    public partial class dlgParUser : Form
    {
        public dlgParUser()
        {
            InitializeComponent();
        }

        private void dlgParUser_Load(object sender, EventArgs e)
        {
            txtlogin.Text = ParBaza.UserLogin;
            txtnazwa.Text = ParBaza.UserNazwa;
            // OleDb fills the ? placeholders by position. If the reader is null or finds no row,
            // the editable fields stay empty.
            OleDbDataReader reader = FunBaza.ExecuteReader("SELECT * FROM db_users WHERE user_id = ?", ParBaza.UserID);
            if (reader != null)
            {
                if (reader.Read())
                {
                    txtemail.Text = reader["email"].ToString();
                    txttelefon_wew.Text = reader["telefon_wew"].ToString();
                    txttelefon_kom.Text = reader["telefon_kom"].ToString();
                    txtpokoj_nr.Text = reader["pokoj_nr"].ToString();
                    cbdok_mail_ma.Checked = FunBaza.ToBoolean(reader["mail_dok_ma"]);
                    cbdok_mail_end.Checked = FunBaza.ToBoolean(reader["mail_dok_end"]);
                }
                reader.Close();
            }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // Puste pola hasła zostawiają hasło bez zmian.
            if (txthaslo.Text != txthaslo2.Text)
            {
                // On a mismatch nothing is saved and the dialog stays open with focus on the first
                // box.
                MessageBox.Show(this, "Błędne hasło. Wprowadź dwukrotnie takie samo hasło.", "Błąd wprowadzania hasła", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txthaslo.Focus();
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // If this update fails, the handler returns and the dialog stays open.
            if (!FunBaza.ExecuteNonQuery("UPDATE db_users SET email = ?, telefon_wew = ?, telefon_kom = ?, pokoj_nr = ?, mail_dok_ma = ?, mail_dok_end = ? WHERE user_id = ?",
                txtemail.Text, txttelefon_wew.Text, txttelefon_kom.Text, txtpokoj_nr.Text, cbdok_mail_ma.Checked, cbdok_mail_end.Checked, ParBaza.UserID))
                return;
            // The password is written only after the contact data, so a failure here leaves the
            // contact changes already stored. It is encoded together with the login by
            // FunHas.HasloKoduj before storing.
            if (txthaslo.Text.Length > 0 && !FunBaza.ExecuteNonQuery("UPDATE db_users SET haslo = ? WHERE user_id = ?", FunHas.HasloKoduj(txthaslo.Text, ParBaza.UserLogin), ParBaza.UserID))
                return;
            // Reloads the user so ParBaza reflects the row just saved.
            ParBaza.OdczytUser(ParBaza.UserLogin);
            Cursor.Current = Cursors.Default;
            this.DialogResult = DialogResult.OK;
        }
    }
}
