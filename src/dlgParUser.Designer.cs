namespace DMSForms
{
    partial class dlgParUser
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labLogin = new System.Windows.Forms.Label();
            this.txtlogin = new System.Windows.Forms.TextBox();
            this.labNazwa = new System.Windows.Forms.Label();
            this.txtnazwa = new System.Windows.Forms.TextBox();
            this.labEmail = new System.Windows.Forms.Label();
            this.txtemail = new System.Windows.Forms.TextBox();
            this.labTelefonWew = new System.Windows.Forms.Label();
            this.txttelefon_wew = new System.Windows.Forms.TextBox();
            this.labTelefonKom = new System.Windows.Forms.Label();
            this.txttelefon_kom = new System.Windows.Forms.TextBox();
            this.labPokoj = new System.Windows.Forms.Label();
            this.txtpokoj_nr = new System.Windows.Forms.TextBox();
            this.cbdok_mail_ma = new System.Windows.Forms.CheckBox();
            this.cbdok_mail_end = new System.Windows.Forms.CheckBox();
            this.labHaslo = new System.Windows.Forms.Label();
            this.txthaslo = new System.Windows.Forms.TextBox();
            this.labHaslo2 = new System.Windows.Forms.Label();
            this.txthaslo2 = new System.Windows.Forms.TextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labLogin
            // 
            this.labLogin.AutoSize = true;
            this.labLogin.Location = new System.Drawing.Point(12, 15);
            this.labLogin.Text = "Login";
            this.labLogin.Name = "labLogin";
            // 
            // txtlogin
            // 
            this.txtlogin.Location = new System.Drawing.Point(140, 12);
            this.txtlogin.Size = new System.Drawing.Size(190, 20);
            this.txtlogin.ReadOnly = true;
            this.txtlogin.TabStop = false;
            this.txtlogin.Name = "txtlogin";
            this.txtlogin.TabIndex = 1;
            // 
            // labNazwa
            // 
            this.labNazwa.AutoSize = true;
            this.labNazwa.Location = new System.Drawing.Point(12, 41);
            this.labNazwa.Text = "Nazwa";
            this.labNazwa.Name = "labNazwa";
            // 
            // txtnazwa
            // 
            this.txtnazwa.Location = new System.Drawing.Point(140, 38);
            this.txtnazwa.Size = new System.Drawing.Size(190, 20);
            this.txtnazwa.ReadOnly = true;
            this.txtnazwa.TabStop = false;
            this.txtnazwa.Name = "txtnazwa";
            this.txtnazwa.TabIndex = 3;
            // 
            // labEmail
            // 
            this.labEmail.AutoSize = true;
            this.labEmail.Location = new System.Drawing.Point(12, 67);
            this.labEmail.Text = "Adres e-mail";
            this.labEmail.Name = "labEmail";
            // 
            // txtemail
            // 
            this.txtemail.Location = new System.Drawing.Point(140, 64);
            this.txtemail.Size = new System.Drawing.Size(190, 20);
            this.txtemail.MaxLength = 100;
            this.txtemail.Name = "txtemail";
            this.txtemail.TabIndex = 5;
            // 
            // labTelefonWew
            // 
            this.labTelefonWew.AutoSize = true;
            this.labTelefonWew.Location = new System.Drawing.Point(12, 93);
            this.labTelefonWew.Text = "Telefon wewnętrzny";
            this.labTelefonWew.Name = "labTelefonWew";
            // 
            // txttelefon_wew
            // 
            this.txttelefon_wew.Location = new System.Drawing.Point(140, 90);
            this.txttelefon_wew.Size = new System.Drawing.Size(190, 20);
            this.txttelefon_wew.MaxLength = 20;
            this.txttelefon_wew.Name = "txttelefon_wew";
            this.txttelefon_wew.TabIndex = 7;
            // 
            // labTelefonKom
            // 
            this.labTelefonKom.AutoSize = true;
            this.labTelefonKom.Location = new System.Drawing.Point(12, 119);
            this.labTelefonKom.Text = "Telefon komórkowy";
            this.labTelefonKom.Name = "labTelefonKom";
            // 
            // txttelefon_kom
            // 
            this.txttelefon_kom.Location = new System.Drawing.Point(140, 116);
            this.txttelefon_kom.Size = new System.Drawing.Size(190, 20);
            this.txttelefon_kom.MaxLength = 100;
            this.txttelefon_kom.Name = "txttelefon_kom";
            this.txttelefon_kom.TabIndex = 9;
            // 
            // labPokoj
            // 
            this.labPokoj.AutoSize = true;
            this.labPokoj.Location = new System.Drawing.Point(12, 145);
            this.labPokoj.Text = "Nr pokoju";
            this.labPokoj.Name = "labPokoj";
            // 
            // txtpokoj_nr
            // 
            this.txtpokoj_nr.Location = new System.Drawing.Point(140, 142);
            this.txtpokoj_nr.Size = new System.Drawing.Size(60, 20);
            this.txtpokoj_nr.MaxLength = 10;
            this.txtpokoj_nr.Name = "txtpokoj_nr";
            this.txtpokoj_nr.TabIndex = 11;
            // 
            // cbdok_mail_ma
            // 
            this.cbdok_mail_ma.AutoSize = true;
            this.cbdok_mail_ma.Location = new System.Drawing.Point(12, 172);
            this.cbdok_mail_ma.Text = "Powiadamiaj (mail) o otrzymaniu dokumentu";
            this.cbdok_mail_ma.UseVisualStyleBackColor = true;
            this.cbdok_mail_ma.Name = "cbdok_mail_ma";
            this.cbdok_mail_ma.TabIndex = 12;
            // 
            // cbdok_mail_end
            // 
            this.cbdok_mail_end.AutoSize = true;
            this.cbdok_mail_end.Location = new System.Drawing.Point(12, 195);
            this.cbdok_mail_end.Text = "Powiadamiaj (mail) o zakończeniu obiegu dokumentu";
            this.cbdok_mail_end.UseVisualStyleBackColor = true;
            this.cbdok_mail_end.Name = "cbdok_mail_end";
            this.cbdok_mail_end.TabIndex = 13;
            // 
            // labHaslo
            // 
            this.labHaslo.AutoSize = true;
            this.labHaslo.Location = new System.Drawing.Point(12, 229);
            this.labHaslo.Text = "Nowe hasło";
            this.labHaslo.Name = "labHaslo";
            // 
            // txthaslo
            // 
            this.txthaslo.Location = new System.Drawing.Point(140, 226);
            this.txthaslo.Size = new System.Drawing.Size(190, 20);
            this.txthaslo.PasswordChar = '*';
            this.txthaslo.Name = "txthaslo";
            this.txthaslo.TabIndex = 15;
            // 
            // labHaslo2
            // 
            this.labHaslo2.AutoSize = true;
            this.labHaslo2.Location = new System.Drawing.Point(12, 255);
            this.labHaslo2.Text = "Powtórz hasło";
            this.labHaslo2.Name = "labHaslo2";
            // 
            // txthaslo2
            // 
            this.txthaslo2.Location = new System.Drawing.Point(140, 252);
            this.txthaslo2.Size = new System.Drawing.Size(190, 20);
            this.txthaslo2.PasswordChar = '*';
            this.txthaslo2.Name = "txthaslo2";
            this.txthaslo2.TabIndex = 17;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(174, 292);
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Name = "butOK";
            this.butOK.TabIndex = 18;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnuluj.Location = new System.Drawing.Point(255, 292);
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.TabIndex = 19;
            // 
            // dlgParUser
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butAnuluj;
            this.ClientSize = new System.Drawing.Size(342, 330);
            this.Controls.Add(this.labLogin);
            this.Controls.Add(this.txtlogin);
            this.Controls.Add(this.labNazwa);
            this.Controls.Add(this.txtnazwa);
            this.Controls.Add(this.labEmail);
            this.Controls.Add(this.txtemail);
            this.Controls.Add(this.labTelefonWew);
            this.Controls.Add(this.txttelefon_wew);
            this.Controls.Add(this.labTelefonKom);
            this.Controls.Add(this.txttelefon_kom);
            this.Controls.Add(this.labPokoj);
            this.Controls.Add(this.txtpokoj_nr);
            this.Controls.Add(this.cbdok_mail_ma);
            this.Controls.Add(this.cbdok_mail_end);
            this.Controls.Add(this.labHaslo);
            this.Controls.Add(this.txthaslo);
            this.Controls.Add(this.labHaslo2);
            this.Controls.Add(this.txthaslo2);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgParUser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Parametry użytkownika";
            this.Load += new System.EventHandler(this.dlgParUser_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labLogin;
        private System.Windows.Forms.TextBox txtlogin;
        private System.Windows.Forms.Label labNazwa;
        private System.Windows.Forms.TextBox txtnazwa;
        private System.Windows.Forms.Label labEmail;
        private System.Windows.Forms.TextBox txtemail;
        private System.Windows.Forms.Label labTelefonWew;
        private System.Windows.Forms.TextBox txttelefon_wew;
        private System.Windows.Forms.Label labTelefonKom;
        private System.Windows.Forms.TextBox txttelefon_kom;
        private System.Windows.Forms.Label labPokoj;
        private System.Windows.Forms.TextBox txtpokoj_nr;
        private System.Windows.Forms.CheckBox cbdok_mail_ma;
        private System.Windows.Forms.CheckBox cbdok_mail_end;
        private System.Windows.Forms.Label labHaslo;
        private System.Windows.Forms.TextBox txthaslo;
        private System.Windows.Forms.Label labHaslo2;
        private System.Windows.Forms.TextBox txthaslo2;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butAnuluj;
    }
}
