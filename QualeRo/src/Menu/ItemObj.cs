/*
 * Pairs display text with an integer value and an optional tag object. ToString returns the text,
 * so a list control that shows items through ToString displays that text.
 */
using System;

namespace QualeRo.Menu
{
    public class ItemObj
    {
        public String text;
        public Int32 value;
        private Object tagValue;
        /// <summary>
        /// A plain wrapper over tagValue with no checks. The two-argument constructor leaves it
        /// null.
        /// </summary>
        public Object tag
        {
            get { return tagValue; }
            set { tagValue = value; }
        }

        public ItemObj(String text, Int32 value)
        {
            this.text = text;
            this.value = value;
        }

        public ItemObj(String text, Int32 value, Object tag)
        {
            this.text = text;
            this.value = value;
            this.tag = tag;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
