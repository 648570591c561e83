/*
 * Refers to an indexed slot of another value; Type and SetValue pass straight to the target, so a
 * write lands on the target itself.
 */
using System;

namespace Binary
{
    public sealed class IndexedLocation : NativeValueBase
    {
        private IPrimitiveValue target;
        private int index;

        public IndexedLocation(IPrimitiveValue variable, int index)
        {
            this.target = variable;
            this.index = index;
        }

        public override Type Type() => this.target.Type();

        public override void SetValue(object value) => this.target.SetValue(value);
    }
}
