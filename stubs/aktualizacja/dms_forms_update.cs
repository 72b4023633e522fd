// Stand-in for: the vendor's update program dms_forms_update.exe (ParProg.UpdatePlik), which
// FunSys.AktualizacjaWykonaj downloads and starts. Compiled by stubs/update-start; it installs
// nothing: it only writes a line to the file named by DMS_AKTUALIZACJA (default
// /tmp/dms-aktualizacja.txt) to show that it was started, with its arguments.
using System;
using System.IO;

class Aktualizacja
{
    static void Main(string[] args)
    {
        string plik = Environment.GetEnvironmentVariable("DMS_AKTUALIZACJA") ?? "/tmp/dms-aktualizacja.txt";
        File.AppendAllText(plik, "dms_forms_update " + string.Join(" ", args) + "\n");
    }
}
