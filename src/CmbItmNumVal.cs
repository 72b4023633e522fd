namespace DMSForms
{
    /// <summary>
    /// Element listy rozwijanej wypełnianej z bazy (FunBaza.ComboBoxPopulate): identyfikator,
    /// nazwa i dodatkowa wartość (np. symbol). Wiązany przez DisplayMember/ValueMember, dlatego
    /// nie nadpisuje ToString.
    /// </summary>
    public class CmbItmNumVal
    {
        public long Value { get; set; }
        public string Text { get; set; }
        public string Value2 { get; set; }

        public CmbItmNumVal(long par_value, string par_text, string par_value2)
        {
            Value = par_value;
            Text = par_text;
            Value2 = par_value2;
        }
    }
}
