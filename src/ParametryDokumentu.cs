namespace DMSForms
{
    /// <summary>
    /// Stan dokumentu otwartego w oknie rejestru (karFORMS): identyfikatory, obieg, użytkownicy
    /// i następni akceptujący. Pola, nie właściwości, bo są przekazywane przez ref.
    /// </summary>
    public class ParametryDokumentu
    {
        public long for_id;
        public int rej_id;
        public int dok_id;
        public int dys_id;
        public string dok_order = "";
        public int dok_obieg;
        public int dok_obieg_max;
        public int dok_wersja;
        public int goto_lp;
        public int user_id_wpr;
        public int user_id_ma;
        public int user_id_do;
        public int user_tak;
        public int grupa_tak;
        public int user_nie;
        public int grupa_nie;
        public int user_tak_zas;
        public int user_nie_zas;
        public int UserIDNad;
        public int UserIDKon;
        public int UserIDNad2;
        public int UserIDNad3;
        public bool dok_edycja;
        public bool mod_zrodla;
        public bool wstepna_rejestracja;
        public bool wymag_tak;
    }
}
