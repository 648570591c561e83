using System;
using System.Reflection;

namespace Binary
{
    public sealed partial class TypedValue : PrimitiveValueBase
    {
        private object value;
        private Type valueType;
        private IPrimitiveValue primitive;

        public override Type Type() => this.valueType;

        public override IPrimitiveValue Clone()
        {
            return (IPrimitiveValue)new TypedValue(this.value, this.valueType);
        }

        public override object Value() => this.value;

        /// <summary>
        /// Value and primitive are kept in step because the To* conversions read primitive, not
        /// value.
        /// </summary>
        public override void SetValue(object value)
        {
            this.value = value;
            IPrimitiveValue wrapped = Wrap(value);
            this.primitive = wrapped;
        }

        public override short ToInt16() => this.primitive.ToInt16();

        public override uint ToUInt32() => this.primitive.ToUInt32();

        public override float ToSingle() => this.primitive.ToSingle();

        public override double ToDouble() => this.primitive.ToDouble();

        public override IntPtr ToIntPtr() => this.primitive.ToIntPtr();

        /// <summary>
        /// Pointer.Unbox needs a boxed System.Reflection.Pointer. Any other object throws
        /// ArgumentException.
        /// </summary>
        public override unsafe void* ToPointer() => Pointer.Unbox(this.value);
    }
}
