/*
 * Holds a uint that reports TypeCode.UInt32; its narrowing conversions keep only the low bits.
 */
using System;

namespace Binary
{
    public sealed class UInt32Value : IPrimitiveValue
    {
        private uint value;

        public UInt32Value(uint value)
        {
            this.value = value;
        }

        public override TypeCode CalcTypeCode()
        {
            return TypeCode.UInt32;
        }

        public override IPrimitiveValue Clone()
        {
            return new UInt32Value(this.value);
        }

        public override object Value() => this.value;

        /// <summary>
        /// For example 200 becomes -56.
        /// </summary>
        public override sbyte ToSByte()
        {
            return (sbyte)this.value;
        }

        /// <summary>
        /// For example 65535 becomes -1, and 65536 becomes 0.
        /// </summary>
        public override short ToInt16()
        {
            return (short)this.value;
        }

        public override ushort ToUInt16()
        {
            return (ushort)this.value;
        }
    }
}
