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

        /// <summary>
        /// The Array itself is shared, so element writes show through both values.
        /// </summary>
        public override IPrimitiveValue Clone() => (IPrimitiveValue)new ArrayValue(this.array);

        public override object Value() => (object)this.array;

        public override void SetValue(object value) => this.array = (Array)value;
    }
}
