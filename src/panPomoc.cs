/*
 * Hosts a help viewer: a docked WebBrowser shows pages from compiled help files in a Pomoc folder
 * next to the executable, with ParProg.TrybAdmin choosing the admin file or the user file. The
 * form is given the panel that holds it and its parent form. On Shown it opens a first page, and
 * the toolbar buttons move through history, open the start page or table of contents, and print.
 * Closing goes through the holding panel: the panel is hidden and the matching tagged form inside
 * it is closed.
 */
#pragma warning disable 169 //do wyeliminowania wyświetlania ostrzeżeń kompilatora

using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace DMSForms
{
    public partial class panPomoc : Form
    {

        Panel akt_zasobnik;
        Form akt_parent;
        /// <summary>
        /// Full paths to the user and admin help files, built once when the form is created from
        /// the executable's folder, a Pomoc subfolder and file names from ParProg.
        /// </summary>
        private string plik_help = Path.GetDirectoryName(Application.ExecutablePath) + @"\Pomoc\" + ParProg.PlikHelp;
        private string plik_admhelp = Path.GetDirectoryName(Application.ExecutablePath) + @"\Pomoc\" + ParProg.PlikHelpAdm;

        /// <summary>
        /// par_zasobnik is the panel holding this form; ZasobnikUsun searches its controls when
        /// closing.
        /// </summary>
        public panPomoc(Panel par_zasobnik, Form par_parent)//konstruktor klasy
        {
            akt_zasobnik = par_zasobnik;
            akt_parent = par_parent;
            InitializeComponent();
        }

        private void frmHelp_Load(object sender, EventArgs e)
        {
            FunSys.ToolboxSetStyle(toolPomoc);
            FunSys.ToolboxSetStyle(toolPomoc2);
            this.Update();
        }

        private void butStart_Click(object sender, EventArgs e)
        {
            // The mk:@MSITStore: prefix with ::/ opens one page inside a compiled help file; admin
            // mode opens admin.htm from the admin file, otherwise forms.htm.
            if (ParProg.TrybAdmin)
                wbHelp.Navigate("mk:@MSITStore:" + plik_admhelp + "::/admin.htm");
            else
                wbHelp.Navigate("mk:@MSITStore:" + plik_help + "::/forms.htm");
        }

        private void butSpistresci_Click(object sender, EventArgs e)
        {
            if (ParProg.TrybAdmin)
                wbHelp.Navigate("mk:@MSITStore:" + plik_admhelp + "::/Adminspis.htm");
            else
                wbHelp.Navigate("mk:@MSITStore:" + plik_help + "::/Spistresci.htm");


        }

        private void butWstecz_Click(object sender, EventArgs e)
        {
            wbHelp.GoBack();
        }

        private void butDalej_Click(object sender, EventArgs e)
        {
            wbHelp.GoForward();
        }

        private void toolScanerZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns a fixed 500 whatever the arguments; par_gdywidoczny has no effect and
        /// par_withfocus only moves focus to the browser.
        /// </summary>
        public int GetSzerokoscDokumentu(bool par_gdywidoczny, bool par_withfocus)
        {
            if (par_withfocus) { wbHelp.Focus(); }
            return 500;
        }

        private void frmHelp_Shown(object sender, EventArgs e)
        {
            // In admin mode the first page is admforms.htm, which differs from the admin.htm page
            // the Start button opens.
            if (ParProg.TrybAdmin)
                wbHelp.Navigate("mk:@MSITStore:" + plik_admhelp + "::/admforms.htm");
            else
                wbHelp.Navigate("mk:@MSITStore:" + plik_help + "::/forms.htm");
            this.Update();
        }

        private void panPomoc_DragEnter(object sender, DragEventArgs e)
        {
            toolPomoc.Focus(); //w ten sposób przy przeciąganiu obiektów w obrębie starego panelu help nie pojawia się znak 'no drop'
        }

        private void butPomocZamknij_Click(object sender, EventArgs e)
        {
            ZasobnikUsun("pomoc");
        }
        /// <summary>
        /// Closes the first control in the holding panel whose Tag text equals opcja; that control
        /// must be a Form or the cast throws, and with no match nothing is closed and the panel
        /// stays visible.
        /// </summary>
        private void ZasobnikUsun(string opcja)
        {
            if (akt_zasobnik.Controls.Count > 0)
            {
                Form f;
                foreach (Control c in akt_zasobnik.Controls)
                    if (c.Tag != null && c.Tag.ToString() == opcja)
                    {
                        akt_zasobnik.Visible = false;  //żeby nie pokazywało Windows Explorera w tle
                        this.Parent.Update();
                        f = (Form)c; f.Close();
                        break;
                    }
            }
        }

        private void butPomocWydruk_Click(object sender, EventArgs e)
        {
            // Printing uses the browser's own print dialog for the page now shown.
            wbHelp.ShowPrintDialog();
        }


    }
}
