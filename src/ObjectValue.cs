/*
 * Wraps any object, null included; Clone makes a new wrapper around the same reference, not a copy
 * of the object.
 */
namespace Binary
{
    public sealed partial class ObjectValue : PrimitiveValueBase
    {
        private object value;

        public ObjectValue(object value)
        {
            this.value = value;
        }

        public override IPrimitiveValue Clone() => new ObjectValue(this.value);

        public override object Value() => this.value;
    }
}
