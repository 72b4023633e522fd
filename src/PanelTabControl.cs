/*
 * Tab control that, outside the designer, answers the adjust-rect message itself instead of
 * letting the native control compute page bounds.
 */
namespace DMSForms
{

    using System;
    using System.Windows.Forms;

    public class PanelTabControl : TabControl
    {
        private const Int32 TCM_ADJUSTRECT = 4904;

        protected override void WndProc(ref Message m)
        {
            // In design mode the message reaches the base handler, so the designer keeps the
            // normal tab layout.
            if (m.Msg == TCM_ADJUSTRECT && !DesignMode)
                m.Result = new IntPtr(1);
            else
                base.WndProc(ref m);
        }

    }
}
