/*
 * Refers to an element of another value by index; Type, Value and Clone all delegate to the stored
 * target, and Clone shares that target instead of copying it.
 */
using System;

namespace Binary
{
    public sealed class ElementLocation : NativeValueBase
    {
        private IPrimitiveValue target;
        private int index;

        public ElementLocation(IPrimitiveValue variable, int index)
        {
            this.target = variable;
            this.index = index;
        }

        public override Type Type() => this.target.Type();

        public override IPrimitiveValue Clone() => new ElementLocation(this.target, this.index);

        public override object Value() => this.target.Value();
    }
}
