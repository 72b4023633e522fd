/*
 * Turns double buffering of any control on or off by setting its non-public DoubleBuffered
 * property through reflection.
 */
using System.Reflection;
using System.Windows.Forms;

namespace DMSForms
{
    static class ExtensionMethods
    {
        /// <summary>
        /// Włącza podwójne buforowanie kontrolki (właściwość chroniona DoubleBuffered).
        /// </summary>
        public static void DoubleBuffered(this Control par_kontrolka, bool par_ustaw)
        {
            PropertyInfo pi = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(par_kontrolka, par_ustaw, null);
        }
    }
}
