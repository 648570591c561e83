/*
 * Holds a ulong and converts it to other numeric types: the plain To methods truncate bits, while
 * Conv_ovf range-checks each narrowing and throws OverflowException when the value does not fit.
 * Pushing it on the stack reinterprets the bits as a long.
 */
using System;

namespace Binary
{
    public sealed class UInt64Value : IPrimitiveValue
    {
        private ulong value;

        public UInt64Value(ulong value)
        {
            this.value = value;
        }

        public override TypeCode CalcTypeCode() => TypeCode.UInt64;

        public override IPrimitiveValue Clone() => new UInt64Value(this.value);

        public override object Value() => this.value;

        public override PrimitiveValueBase ToStack()
        {
            // Values above long.MaxValue wrap negative, so ulong.MaxValue becomes -1, since
            // ToInt64 casts without a check.
            return new Int64StackValue(this.ToInt64());
        }

        public override sbyte ToSByte() => (sbyte)this.value;

        /// <summary>
        /// Truncating casts keep the low bits, so 300 gives byte 44.
        /// </summary>
        public override byte ToByte() => (byte)this.value;

        public override ushort ToUInt16() => (ushort)this.value;

        public override long ToInt64() => (long)this.value;

        public override ulong ToUInt64() => this.value;

        public override object Conv_ovf(Type type, bool un)
        {
            // UIntPtr is tested first because GetTypeCode gives it no numeric code; in a 32-bit
            // process the UIntPtr constructor throws OverflowException above uint.MaxValue.
            if (type == typeof(UIntPtr))
            {
                return new UIntPtr(this.value);
            }
            switch (System.Type.GetTypeCode(type))
            {
                case TypeCode.SByte:
                    return checked((sbyte)this.value);
                case TypeCode.Int16:
                    return checked((short)this.value);
                case TypeCode.Int32:
                    return checked((int)this.value);
                case TypeCode.Int64:
                    return checked((long)this.value);
                case TypeCode.Byte:
                    return checked((byte)this.value);
                case TypeCode.UInt16:
                    return checked((ushort)this.value);
                case TypeCode.UInt32:
                    return checked((uint)this.value);
                case TypeCode.UInt64:
                    return this.value;
                case TypeCode.Double:
                    return (double)this.value;
                default:
                    throw new ArgumentException();
            }
        }
    }
}
