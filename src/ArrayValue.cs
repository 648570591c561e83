/*
 * Wraps an Array reference; Clone makes a new wrapper around the same array, so both share
 * elements, and SetValue casts to Array.
 */
using System;

namespace Binary
{
    public sealed partial class ArrayValue : PrimitiveValueBase
    {
        private Array array;

        public ArrayValue(Array array)
        {
            this.array = array;
        }

        public override IPrimitiveValue Clone() => new ArrayValue(this.array);

        public override object Value() => this.array;

        public override void SetValue(object value) => this.array = (Array)value;
    }
}
