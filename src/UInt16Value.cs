/*
 * Holds a ushort, set from boxed values of many numeric types; ToInt32 widens it without loss.
 */
using System;

namespace Binary
{
    public sealed class UInt16Value : IPrimitiveValue
    {
        private ushort value;

        public override object Value()
        {
            return this.value;
        }

        /// <summary>
        /// Each branch unboxes the exact boxed type first, because unboxing to a different numeric
        /// type throws.
        /// </summary>
        public override void SetValue(object value)
        {
            if (value is short)
            {
                this.value = (ushort)((short)value);
            }
            else if (value is int)
            {
                // Integer casts keep only the low 16 bits, so 70000 becomes 4464 and -1 becomes
                // 65535.
                this.value = (ushort)((int)value);
            }
            else if (value is long)
            {
                this.value = (ushort)((long)value);
            }
            else if (value is uint)
            {
                this.value = (ushort)((uint)value);
            }
            else if (value is ulong)
            {
                this.value = (ushort)((ulong)value);
            }
            else if (value is float)
            {
                // A float is widened to double first and then truncated toward zero like a double.
                double num = (float)value;
                this.value = (ushort)num;
            }
            else if (value is double)
            {
                this.value = (ushort)((double)value);
            }
            else
            {
                // Remaining inputs, such as byte, ushort or strings, go through Convert.ToUInt16,
                // which throws OverflowException when the value is out of range.
                this.value = Convert.ToUInt16(value);
            }
        }

        public override int ToInt32()
        {
            return this.value;
        }
    }
}
