namespace DMSForms
{
    /// <summary>
    /// Element listy rozwijanej z wartością tekstową; na liście widać tekst.
    /// </summary>
    public class CmbItmStr
    {
        public string Value;
        public string Text;

        public CmbItmStr(string par_value, string par_text)
        {
            Value = par_value;
            Text = par_text;
        }

        public override string ToString()
        {
            return Text;
        }

        // Elementy o tej samej wartości i tekście są równe, więc Items.Remove(new CmbItmStr(...))
        // usuwa element dodany wcześniej.
        public override bool Equals(object obj)
        {
            CmbItmStr itm = obj as CmbItmStr;
            return itm != null && itm.Value == Value && itm.Text == Text;
        }

        public override int GetHashCode()
        {
            return (Value ?? "").GetHashCode() ^ (Text ?? "").GetHashCode();
        }
    }
}
