/*
 * Stores a char, set through Convert.ToChar; ToUInt32 returns its UTF-16 code unit, so 'A' gives
 * 65.
 */
using System;

namespace Binary
{
    public sealed class CharValue : IPrimitiveValue
    {
        private char value;

        public CharValue(char value)
        {
            this.value = value;
        }

        public override object Value() => this.value;

        public override void SetValue(object value)
        {
            this.value = Convert.ToChar(value);
        }

        public override uint ToUInt32()
        {
            return this.value;
        }
    }
}
