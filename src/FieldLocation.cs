/*
 * Refers to a field of an instance value; Value reads the field through reflection from the
 * instance's current value on each call, so later changes are seen.
 */
using System.Reflection;

namespace Binary
{
    public sealed class FieldLocation : NativeValueBase
    {
        private FieldInfo field;
        private IPrimitiveValue instance;

        public FieldLocation(FieldInfo field, IPrimitiveValue instance)
        {
            this.field = field;
            this.instance = instance;
        }

        public override object Value()
        {
            return this.field.GetValue(this.instance.Value());
        }
    }
}
