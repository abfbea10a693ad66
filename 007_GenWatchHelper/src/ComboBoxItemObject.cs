namespace GenWatchHelper
{
    /// <summary>
    /// One entry of a combo box list: ShortValue is the code (ValueMember), LongValue the text
    /// shown (DisplayMember).
    /// </summary>
    public class ComboBoxItemObject
    {
        public ComboBoxItemObject(string shortValue, string longValue)
        {
            ShortValue = shortValue;
            LongValue = longValue;
        }

        public string ShortValue { get; set; }

        public string LongValue { get; set; }

        public override string ToString()
        {
            return LongValue;
        }
    }
}
