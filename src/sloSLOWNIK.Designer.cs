namespace DMSForms
{
    partial class sloSLOWNIK
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitSLOWNIK = new System.Windows.Forms.SplitContainer();
            this.gridSlo = new System.Windows.Forms.DataGridView();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridWlas = new System.Windows.Forms.DataGridView();
            this.colSloPole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSloWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paBottom = new System.Windows.Forms.Panel();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.butUsun = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.butDodaj = new System.Windows.Forms.Button();
            this.mnuSlownik = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSloOdswiez = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSloDodaj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSloUsun = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.splitSLOWNIK.Panel1.SuspendLayout();
            this.splitSLOWNIK.Panel2.SuspendLayout();
            this.splitSLOWNIK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSlo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWlas)).BeginInit();
            this.paBottom.SuspendLayout();
            this.mnuSlownik.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitSLOWNIK
            // 
            this.splitSLOWNIK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitSLOWNIK.Location = new System.Drawing.Point(0, 0);
            this.splitSLOWNIK.Name = "splitSLOWNIK";
            // 
            // splitSLOWNIK.Panel1
            // 
            this.splitSLOWNIK.Panel1.Controls.Add(this.gridSlo);
            // 
            // splitSLOWNIK.Panel2
            // 
            this.splitSLOWNIK.Panel2.Controls.Add(this.gridWlas);
            this.splitSLOWNIK.Size = new System.Drawing.Size(560, 317);
            this.splitSLOWNIK.SplitterDistance = 211;
            this.splitSLOWNIK.TabIndex = 0;
            // 
            // gridSlo
            // 
            this.gridSlo.AllowUserToAddRows = false;
            this.gridSlo.AllowUserToDeleteRows = false;
            this.gridSlo.AllowUserToResizeRows = false;
            this.gridSlo.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gridSlo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridSlo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSlo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col1,
            this.colNazwa});
            this.gridSlo.ContextMenuStrip = this.mnuSlownik;
            this.gridSlo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSlo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridSlo.Location = new System.Drawing.Point(0, 0);
            this.gridSlo.Name = "gridSlo";
            this.gridSlo.ReadOnly = true;
            this.gridSlo.RowHeadersVisible = false;
            this.gridSlo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSlo.Size = new System.Drawing.Size(211, 317);
            this.gridSlo.TabIndex = 0;
            this.gridSlo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSlo_CellValueChanged);
            // 
            // col1
            // 
            this.col1.HeaderText = "Lp.";
            this.col1.Name = "col1";
            this.col1.ReadOnly = true;
            this.col1.Width = 40;
            // 
            // colNazwa
            // 
            this.colNazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNazwa.HeaderText = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            // 
            // gridWlas
            // 
            this.gridWlas.AllowUserToAddRows = false;
            this.gridWlas.AllowUserToDeleteRows = false;
            this.gridWlas.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gridWlas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridWlas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridWlas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSloPole,
            this.colSloWartosc});
            this.gridWlas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridWlas.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridWlas.Location = new System.Drawing.Point(0, 0);
            this.gridWlas.MultiSelect = false;
            this.gridWlas.Name = "gridWlas";
            this.gridWlas.RowHeadersVisible = false;
            this.gridWlas.Size = new System.Drawing.Size(345, 317);
            this.gridWlas.TabIndex = 3;
            // 
            // colSloPole
            // 
            this.colSloPole.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSloPole.FillWeight = 40F;
            this.colSloPole.HeaderText = "Właściwość";
            this.colSloPole.Name = "colSloPole";
            this.colSloPole.ReadOnly = true;
            // 
            // colSloWartosc
            // 
            this.colSloWartosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSloWartosc.FillWeight = 60F;
            this.colSloWartosc.HeaderText = "Wartość";
            this.colSloWartosc.Name = "colSloWartosc";
            // 
            // paBottom
            // 
            this.paBottom.Controls.Add(this.butAnuluj);
            this.paBottom.Controls.Add(this.butUsun);
            this.paBottom.Controls.Add(this.butOK);
            this.paBottom.Controls.Add(this.butDodaj);
            this.paBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paBottom.Location = new System.Drawing.Point(0, 317);
            this.paBottom.Name = "paBottom";
            this.paBottom.Size = new System.Drawing.Size(560, 51);
            this.paBottom.TabIndex = 1;
            // 
            // butAnuluj
            // 
            this.butAnuluj.Location = new System.Drawing.Point(470, 16);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.TabIndex = 1;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
            // 
            // butUsun
            // 
            this.butUsun.Location = new System.Drawing.Point(93, 16);
            this.butUsun.Name = "butUsun";
            this.butUsun.Size = new System.Drawing.Size(75, 23);
            this.butUsun.TabIndex = 1;
            this.butUsun.Text = "Usuń";
            this.butUsun.UseVisualStyleBackColor = true;
            this.butUsun.Click += new System.EventHandler(this.butUsun_Click);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(389, 16);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 0;
            this.butOK.Text = "Zapisz";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butDodaj
            // 
            this.butDodaj.Location = new System.Drawing.Point(12, 16);
            this.butDodaj.Name = "butDodaj";
            this.butDodaj.Size = new System.Drawing.Size(75, 23);
            this.butDodaj.TabIndex = 0;
            this.butDodaj.Text = "Dodaj";
            this.butDodaj.UseVisualStyleBackColor = true;
            this.butDodaj.Click += new System.EventHandler(this.butDodaj_Click);
            // 
            // mnuSlownik
            // 
            this.mnuSlownik.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSloDodaj,
            this.mnuSloUsun,
            this.toolStripMenuItem1,
            this.mnuSloOdswiez});
            this.mnuSlownik.Name = "mnuSlownik";
            this.mnuSlownik.Size = new System.Drawing.Size(138, 76);
            this.mnuSlownik.Opening += new System.ComponentModel.CancelEventHandler(this.mnuSlownik_Opening);
            // 
            // mnuSloOdswiez
            // 
            this.mnuSloOdswiez.Image = global::DMSForms.Properties.Resources.odswiez;
            this.mnuSloOdswiez.Name = "mnuSloOdswiez";
            this.mnuSloOdswiez.Size = new System.Drawing.Size(152, 22);
            this.mnuSloOdswiez.Text = "Odśwież";
            this.mnuSloOdswiez.Click += new System.EventHandler(this.mnuSloOdswiez_Click);
            // 
            // mnuSloDodaj
            // 
            this.mnuSloDodaj.Image = global::DMSForms.Properties.Resources.dodaj;
            this.mnuSloDodaj.Name = "mnuSloDodaj";
            this.mnuSloDodaj.Size = new System.Drawing.Size(137, 22);
            this.mnuSloDodaj.Text = "Dodaj";
            this.mnuSloDodaj.Click += new System.EventHandler(this.mnuSloDodaj_Click);
            // 
            // mnuSloUsun
            // 
            this.mnuSloUsun.Image = global::DMSForms.Properties.Resources.usun;
            this.mnuSloUsun.Name = "mnuSloUsun";
            this.mnuSloUsun.Size = new System.Drawing.Size(137, 22);
            this.mnuSloUsun.Text = "Usuń";
            this.mnuSloUsun.Click += new System.EventHandler(this.mnuSloUsun_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // sloSLOWNIK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 368);
            this.Controls.Add(this.splitSLOWNIK);
            this.Controls.Add(this.paBottom);
            this.MaximizeBox = false;
            this.Name = "sloSLOWNIK";
            this.ShowInTaskbar = false;
            this.Text = "Słownik";
            this.Load += new System.EventHandler(this.sloSLOWNIK_Load);
            this.SizeChanged += new System.EventHandler(this.sloSLOWNIK_SizeChanged);
            this.Shown += new System.EventHandler(this.sloSLOWNIK_Shown);
            this.splitSLOWNIK.Panel1.ResumeLayout(false);
            this.splitSLOWNIK.Panel2.ResumeLayout(false);
            this.splitSLOWNIK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSlo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWlas)).EndInit();
            this.paBottom.ResumeLayout(false);
            this.mnuSlownik.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitSLOWNIK;
        private System.Windows.Forms.DataGridView gridSlo;
        private System.Windows.Forms.DataGridView gridWlas;
        private System.Windows.Forms.Panel paBottom;
        private System.Windows.Forms.Button butUsun;
        private System.Windows.Forms.Button butDodaj;
        private System.Windows.Forms.Button butAnuluj;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSloPole;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSloWartosc;
        private System.Windows.Forms.ContextMenuStrip mnuSlownik;
        private System.Windows.Forms.ToolStripMenuItem mnuSloOdswiez;
        private System.Windows.Forms.ToolStripMenuItem mnuSloDodaj;
        private System.Windows.Forms.ToolStripMenuItem mnuSloUsun;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    }
}
