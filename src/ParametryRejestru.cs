namespace DMSForms
{
    /// <summary>
    /// Rejestr lub węzeł menu wybrany w oknie rejestru (karFORMS) oraz numeracja rejestru.
    /// rej_rodzaj, grupa_rodzaj i rej_obieg to kolejne znaki znacznika węzła (np. "r", "u", "o"
    /// dla "ruo15").
    /// </summary>
    public class ParametryRejestru
    {
        public int rej_id;
        public int grupa_id;
        public int dok_id;
        public int user_id;
        public string rej_rodzaj = "";
        public string grupa_rodzaj = "";
        public string rej_obieg = "";
        public string rej_symbol = "";
        public string dok_symbol = "";
        public string num_szablon = "";
        public string num_zerowanie = "";
        public bool num_edycja;
        public bool num_auto;
    }
}
