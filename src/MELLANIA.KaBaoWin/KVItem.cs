using System;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// Plain text/value pair with a numeric value, the int twin of KTItem. Lists of it are bound
    /// with DisplayMember "Text" and ValueMember "Value".
    /// </summary>
    [Serializable]
    public class KVItem
    {
        public KVItem(string text, int value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public int Value { get; set; }
    }
}
