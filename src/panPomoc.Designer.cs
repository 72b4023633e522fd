namespace DMSForms 
{
    partial class panPomoc 
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolPomoc;
        private System.Windows.Forms.ToolStripButton butSpistresci;
        private System.Windows.Forms.WebBrowser wbHelp;
        private System.Windows.Forms.ToolStripButton butWstecz;
        private System.Windows.Forms.ToolStripButton butDalej;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton butStart;
        private System.Windows.Forms.ToolStrip toolPomoc2;
        private System.Windows.Forms.ToolStripButton butPomocZamknij;
        private System.Windows.Forms.ToolStripButton butPomocWydruk;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.toolPomoc = new System.Windows.Forms.ToolStrip();
            this.butWstecz = new System.Windows.Forms.ToolStripButton();
            this.butDalej = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.butStart = new System.Windows.Forms.ToolStripButton();
            this.butSpistresci = new System.Windows.Forms.ToolStripButton();
            this.wbHelp = new System.Windows.Forms.WebBrowser();
            this.toolPomoc2 = new System.Windows.Forms.ToolStrip();
            this.butPomocZamknij = new System.Windows.Forms.ToolStripButton();
            this.butPomocWydruk = new System.Windows.Forms.ToolStripButton();
            this.toolPomoc.SuspendLayout();
            this.toolPomoc2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolPomoc
            // 
            this.toolPomoc.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolPomoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butWstecz,
            this.butDalej,
            this.toolStripSeparator1,
            this.butStart,
            this.butSpistresci});
            this.toolPomoc.Location = new System.Drawing.Point(0, 0);
            this.toolPomoc.Name = "toolPomoc";
            this.toolPomoc.Padding = new System.Windows.Forms.Padding(2, 3, 1, 3);
            this.toolPomoc.Size = new System.Drawing.Size(337, 29);
            this.toolPomoc.TabIndex = 1;
            this.toolPomoc.Text = "toolPomoc";
            // 
            // butWstecz
            // 
            this.butWstecz.Image = global::DMSForms.Properties.Resources.wstecz;
            this.butWstecz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butWstecz.Name = "butWstecz";
            this.butWstecz.Size = new System.Drawing.Size(62, 20);
            this.butWstecz.Text = "Wstecz";
            this.butWstecz.Click += new System.EventHandler(this.butWstecz_Click);
            // 
            // butDalej
            // 
            this.butDalej.Image = global::DMSForms.Properties.Resources.dalej;
            this.butDalej.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butDalej.Name = "butDalej";
            this.butDalej.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.butDalej.Size = new System.Drawing.Size(51, 20);
            this.butDalej.Text = "Dalej";
            this.butDalej.Click += new System.EventHandler(this.butDalej_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // butStart
            // 
            this.butStart.Image = global::DMSForms.Properties.Resources.parprog;
            this.butStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butStart.Name = "butStart";
            this.butStart.Size = new System.Drawing.Size(51, 20);
            this.butStart.Text = "Start";
            this.butStart.Click += new System.EventHandler(this.butStart_Click);
            // 
            // butSpistresci
            // 
            this.butSpistresci.Image = global::DMSForms.Properties.Resources.wlasciwosci;
            this.butSpistresci.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butSpistresci.Name = "butSpistresci";
            this.butSpistresci.Size = new System.Drawing.Size(75, 20);
            this.butSpistresci.Text = "Spis treści";
            this.butSpistresci.Click += new System.EventHandler(this.butSpistresci_Click);
            // 
            // wbHelp
            // 
            this.wbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbHelp.Location = new System.Drawing.Point(0, 29);
            this.wbHelp.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbHelp.Name = "wbHelp";
            this.wbHelp.Size = new System.Drawing.Size(337, 474);
            this.wbHelp.TabIndex = 2;
            // 
            // toolPomoc2
            // 
            this.toolPomoc2.AutoSize = false;
            this.toolPomoc2.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolPomoc2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolPomoc2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butPomocZamknij,
            this.butPomocWydruk});
            this.toolPomoc2.Location = new System.Drawing.Point(337, 0);
            this.toolPomoc2.Name = "toolPomoc2";
            this.toolPomoc2.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.toolPomoc2.ShowItemToolTips = false;
            this.toolPomoc2.Size = new System.Drawing.Size(26, 503);
            this.toolPomoc2.TabIndex = 8;
            this.toolPomoc2.Text = "toolZnajdz";
            // 
            // butPomocZamknij
            // 
            this.butPomocZamknij.Image = global::DMSForms.Properties.Resources.zamknij;
            this.butPomocZamknij.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butPomocZamknij.Name = "butPomocZamknij";
            this.butPomocZamknij.Size = new System.Drawing.Size(24, 63);
            this.butPomocZamknij.Text = "Zamknij";
            this.butPomocZamknij.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.butPomocZamknij.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.butPomocZamknij.Click += new System.EventHandler(this.butPomocZamknij_Click);
            // 
            // butPomocWydruk
            // 
            this.butPomocWydruk.Image = global::DMSForms.Properties.Resources.drukuj;
            this.butPomocWydruk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butPomocWydruk.Name = "butPomocWydruk";
            this.butPomocWydruk.Size = new System.Drawing.Size(24, 64);
            this.butPomocWydruk.Text = "&Wydruk";
            this.butPomocWydruk.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.butPomocWydruk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.butPomocWydruk.Click += new System.EventHandler(this.butPomocWydruk_Click);
            // 
            // frmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 503);
            this.Controls.Add(this.wbHelp);
            this.Controls.Add(this.toolPomoc);
            this.Controls.Add(this.toolPomoc2);
            this.Name = "panPomoc";
            this.Tag = "pan_help";
            this.Text = "Pomoc";
            this.Load += new System.EventHandler(this.frmHelp_Load);
            this.Shown += new System.EventHandler(this.frmHelp_Shown);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.panPomoc_DragEnter);
            this.toolPomoc.ResumeLayout(false);
            this.toolPomoc.PerformLayout();
            this.toolPomoc2.ResumeLayout(false);
            this.toolPomoc2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
