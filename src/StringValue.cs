/*
 * Holds a string, or null when SetValue is given null.
 */
using System;

namespace Binary
{
    public sealed class StringValue : PrimitiveValueBase
    {
        private string value;

        public override object Value()
        {
            return this.value;
        }

        public override void SetValue(object value)
        {
            // Null stays null; any other value is turned into text by Convert.ToString.
            this.value = value != null ? Convert.ToString(value) : null;
        }
    }
}
