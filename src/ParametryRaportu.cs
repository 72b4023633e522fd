using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Parametry wydruku przekazywane do okna wydruku i do funkcji raportów (FunRapPrg).
    /// </summary>
    public struct ParametryRaportu
    {
        public string raprodzaj;
        public string rapnazwa;
        public int rej_id;
        public long dok_id;
        public string dok_szablon;
        public string rej_nrod;
        public string rej_nrdo;
        public string rej_docs;
        public string raptytul;
        public string karnazwa;
        public string kartreepath;
        public string karkomenda;
        public Form karokno;
        public string rapfiltr;
    }
}
