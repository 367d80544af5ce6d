/*
 * Serializable holder that pairs a display text with a value string, both set at construction.
 */
using System;

namespace MELLANIA.KaBaoWin
{
    [Serializable]
    public class KTItem
    {
        public KTItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public string Value { get; set; }
    }
}
