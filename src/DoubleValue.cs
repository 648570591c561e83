/*
 * Holds a double with conversions to other numeric types. The plain To* methods cast without
 * overflow checks, while Conv_ovf picks the target by Type and uses checked casts, throwing
 * OverflowException when the value does not fit.
 */
using System;

namespace Binary
{
    public sealed class DoubleValue : PrimitiveValueBase
    {
        private double value;

        public DoubleValue(double value)
        {
            this.value = value;
        }

        public override TypeCode CalcTypeCode()
        {
            return TypeCode.Double;
        }

        public override object Value() => this.value;

        /// <summary>
        /// This is an unboxing cast, so the object must be a boxed double; a boxed int or float
        /// throws InvalidCastException.
        /// </summary>
        public override void SetValue(object value)
        {
            this.value = (double)value;
        }

        /// <summary>
        /// Any non-zero value gives true.
        /// </summary>
        public override bool ToBoolean()
        {
            return Convert.ToBoolean(this.value);
        }

        public override short ToInt16()
        {
            return (short)this.value;
        }

        public override int ToInt32()
        {
            return (int)this.value;
        }

        public override byte ToByte()
        {
            return (byte)this.value;
        }

        /// <summary>
        /// On a 32-bit process the value is cast to uint first, so the result fits the pointer
        /// width.
        /// </summary>
        public override UIntPtr ToUIntPtr()
        {
            return new UIntPtr((IntPtr.Size == 4) ? ((uint)this.value) : ((ulong)this.value));
        }

        /// <summary>
        /// The fractional part is dropped, so 3.7 becomes 3; a value out of the target's range
        /// throws.
        /// </summary>
        public override object Conv_ovf(Type type, bool un)
        {
            if (type == typeof(IntPtr))
            {
                return new IntPtr(checked((long)this.value));
            }
            if (type == typeof(UIntPtr))
            {
                return new UIntPtr(checked((ulong)this.value));
            }
            switch (System.Type.GetTypeCode(type))
            {
                // When un is set, the value must first fit a uint, so -5.0 throws here while
                // without un it gives -5.
                case TypeCode.SByte:
                    return un ? checked((sbyte)((uint)this.value)) : checked((sbyte)this.value);
                case TypeCode.Byte:
                    return checked((byte)this.value);
                case TypeCode.Int16:
                    return un ? checked((short)((uint)this.value)) : checked((short)this.value);
                case TypeCode.UInt16:
                    return checked((ushort)this.value);
                case TypeCode.Int32:
                    return checked((int)this.value);
                case TypeCode.UInt32:
                    return checked((uint)this.value);
                case TypeCode.Int64:
                    return checked((long)this.value);
                case TypeCode.UInt64:
                    return checked((ulong)this.value);
                // A double target returns the value unchanged.
                case TypeCode.Double:
                    return this.value;
            }
            // Targets not listed above, such as Single or Boolean, are rejected.
            throw new ArgumentException();
        }
    }
}
