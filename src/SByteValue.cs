/*
 * Holds an sbyte that reports TypeCode.SByte and is widened to an Int32StackValue by ToStack.
 */
using System;

namespace Binary
{
    public sealed class SByteValue : IPrimitiveValue
    {
        private sbyte value;

        public SByteValue(sbyte value)
        {
            this.value = value;
        }

        public override TypeCode CalcTypeCode()
        {
            return TypeCode.SByte;
        }

        public override IPrimitiveValue Clone()
        {
            return new SByteValue(this.value);
        }

        public override object Value()
        {
            return this.value;
        }

        public override PrimitiveValueBase ToStack()
        {
            return new Int32StackValue(this.ToInt32());
        }

        /// <summary>
        /// The value is sign-extended before the bits are read as unsigned, so -1 becomes 65535.
        /// </summary>
        public override ushort ToUInt16()
        {
            return (ushort)this.value;
        }
    }
}
