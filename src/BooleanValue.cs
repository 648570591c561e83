/*
 * Wraps a bool as an IPrimitiveValue so it can be read, cloned, overwritten from any object
 * Convert.ToBoolean accepts, or read back as an integer.
 */
using System;

namespace Binary
{
    public sealed class BooleanValue : IPrimitiveValue
    {
        private bool value;

        public BooleanValue(bool value)
        {
            this.value = value;
        }

        public override IPrimitiveValue Clone()
        {
            return new BooleanValue(this.value);
        }

        public override object Value() => this.value;

        public override void SetValue(object value)
        {
            this.value = Convert.ToBoolean(value);
        }

        /// <summary>
        /// True gives 1 and false gives 0.
        /// </summary>
        public override int ToInt32()
        {
            return this.value ? 1 : 0;
        }
    }
}
