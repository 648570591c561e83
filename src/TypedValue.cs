/*
 * Pairs a stored object with a declared Type and keeps a helper wrapper, chosen from the value's
 * runtime type, that supplies the numeric and pointer conversions. SetValue replaces both the
 * value and the wrapper together, so the constructor routes through it to keep them in step. Type
 * reports the declared type, not the runtime one, and the To methods forward to the wrapper.
 */
using System;
using System.Reflection;

namespace Binary
{
    public sealed partial class TypedValue : PrimitiveValueBase
    {
        private object value;
        private Type valueType;
        private IPrimitiveValue primitive;

        public TypedValue(object value, Type valueType)
        {
            this.valueType = valueType;
            this.SetValue(value);
        }

        public override Type Type() => this.valueType;

        public override IPrimitiveValue Clone()
        {
            // The clone re-wraps the same object reference, so a boxed struct is shared rather
            // than copied.
            return new TypedValue(this.value, this.valueType);
        }

        public override object Value() => this.value;

        public override void SetValue(object value)
        {
            this.value = value;
            this.primitive = Wrap(value);
        }

        public override short ToInt16() => this.primitive.ToInt16();

        public override uint ToUInt32() => this.primitive.ToUInt32();

        public override float ToSingle() => this.primitive.ToSingle();

        public override double ToDouble() => this.primitive.ToDouble();

        public override IntPtr ToIntPtr() => this.primitive.ToIntPtr();

        /// <summary>
        /// This bypasses the wrapper: Pointer.Unbox needs value to be a System.Reflection.Pointer
        /// box and throws ArgumentException for anything else.
        /// </summary>
        public override unsafe void* ToPointer() => Pointer.Unbox(this.value);

        /// <summary>
        /// Picks the class whose conversions follow IL for the boxed value; anything else, null
        /// included, becomes an ObjectValue.
        /// </summary>
        private static IPrimitiveValue Wrap(object value)
        {
            // GetTypeCode of a null Type gives Empty, so null reaches default; for example a boxed
            // 5 gives Int32 and an Int32StackValue, while float, decimal, ushort and string all
            // fall through to ObjectValue.
            switch (System.Type.GetTypeCode(value?.GetType()))
            {
                case TypeCode.Boolean:
                    return new BooleanValue((bool)value);
                case TypeCode.Char:
                    return new CharValue((char)value);
                case TypeCode.SByte:
                    return new SByteValue((sbyte)value);
                case TypeCode.Byte:
                    return new ByteValue((byte)value);
                case TypeCode.Int16:
                    return new Int16Value((short)value);
                case TypeCode.Int32:
                    return new Int32StackValue((int)value);
                case TypeCode.UInt32:
                    return new UInt32Value((uint)value);
                case TypeCode.Int64:
                    return new Int64StackValue((long)value);
                case TypeCode.UInt64:
                    return new UInt64Value((ulong)value);
                case TypeCode.Double:
                    return new DoubleValue((double)value);
                default:
                    return new ObjectValue(value);
            }
        }
    }
}
