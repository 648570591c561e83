/*
 * Holds a short; ToStack builds an Int32StackValue from ToInt32, and narrowing or unsigned reads
 * reinterpret the bits.
 */
using System;

namespace Binary
{
    public sealed partial class Int16Value : IPrimitiveValue
    {
        private short value;

        public Int16Value(short value)
        {
            this.value = value;
        }

        public override IPrimitiveValue Clone()
        {
            return new Int16Value(this.value);
        }

        public override object Value() => this.value;

        public override void SetValue(object value)
        {
            this.value = Convert.ToInt16(value);
        }

        public override PrimitiveValueBase ToStack()
        {
            return new Int32StackValue(this.ToInt32());
        }

        /// <summary>
        /// Only the low 8 bits are kept, so 300 becomes 44.
        /// </summary>
        public override byte ToByte()
        {
            return (byte)this.value;
        }

        public override short ToInt16()
        {
            return this.value;
        }

        /// <summary>
        /// Negative values are sign-extended, so -1 becomes 4294967295.
        /// </summary>
        public override uint ToUInt32()
        {
            return (uint)this.value;
        }
    }
}
