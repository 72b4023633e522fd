using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using PdfSharp.Fonts;

namespace DMSForms
{
    /// <summary>
    /// Czcionki tekstu PDF (PDFsharp 6 nie ma czcionek systemu poza Windows): plik czcionki
    /// wskazuje fontconfig (fc-match), ten sam, którego GDI+ (libgdiplus) używa do pomiaru
    /// tekstu, więc układ wydruku i PDF jest ten sam.
    /// </summary>
    class PdfCzcionki : IFontResolver
    {
        private readonly Dictionary<string, string> pliki = new Dictionary<string, string>();

        /// <summary>
        /// Ustawienie czcionek PDFsharp; raz, przed pierwszym tekstem PDF.
        /// </summary>
        public static void Ustaw()
        {
            if (GlobalFontSettings.FontResolver != null || GlobalFontSettings.UseWindowsFontsUnderWindows)
                return;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                GlobalFontSettings.UseWindowsFontsUnderWindows = true;
            else
                GlobalFontSettings.FontResolver = new PdfCzcionki();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string wzor = familyName + (bold ? ":bold" : "") + (italic ? ":italic" : "");
            string plik;
            if (!pliki.TryGetValue(wzor, out plik))
            {
                ProcessStartInfo psi = new ProcessStartInfo("fc-match", "-f \"%{file}\" \"" + wzor.Replace("\"", "") + "\"");
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                using (Process fc = Process.Start(psi))
                {
                    plik = fc.StandardOutput.ReadToEnd().Trim();
                    fc.WaitForExit();
                }
                pliki[wzor] = plik;
            }
            return File.Exists(plik) ? new FontResolverInfo(plik) : null;
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }
}
