namespace TTTurnier.Global.Combo
{
    /// <summary>An entry of a ComboBox filled by hand: the shown text and the ID behind it.</summary>
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public ComboboxItem(string text, int value)
        {
            Text = text;
            Value = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>An entry of a bound GroupedComboBox: ValueMember "Value", DisplayMember "Display", GroupMember "Group".</summary>
    public class Pair<T1, T2, T3>
    {
        public T1 Value { get; set; }
        public T2 Display { get; set; }
        public T3 Group { get; set; }

        public Pair(T1 value, T2 display, T3 group)
        {
            Value = value;
            Display = display;
            Group = group;
        }
    }
}
