/*
 * Refers to another value as a whole; Type and SetValue pass straight to the target, so writing
 * here changes the target.
 */
using System;

namespace Binary
{
    public sealed class ValueLocation : NativeValueBase
    {
        private IPrimitiveValue target;

        public ValueLocation(IPrimitiveValue variable)
        {
            this.target = variable;
        }

        public override Type Type() => this.target.Type();

        public override void SetValue(object value) => this.target.SetValue(value);
    }
}
