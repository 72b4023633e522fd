namespace DMSForms
{
    /// <summary>
    /// Filtr listy: nazwa, widok, którego dotyczy, polecenie sortowania i definicja warunków.
    /// </summary>
    public struct ParametryFiltra
    {
        public string nazwa;
        public string widok;
        public string komenda;
        public string definicja;
        public bool odswiez;
    }
}
