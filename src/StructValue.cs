/*
 * Holds a boxed value type or null and clones it field by field through reflection, so the clone
 * is a separate box whose field writes leave the original untouched.
 */
using System;
using System.Reflection;

namespace Binary
{
    public sealed class StructValue : PrimitiveValueBase
    {
        private object value;

        public StructValue(object value)
        {
            // Only null or a boxed ValueType is accepted; a reference object throws
            // ArgumentException.
            if (value != null && !(value is ValueType))
                throw new ArgumentException();
            this.value = value;
        }

        public override IPrimitiveValue Clone()
        {
            object copy = null;
            if (this.value != null)
            {
                Type structType = this.value.GetType();
                FieldInfo[] fields = structType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // Activator.CreateInstance on a value type yields a zeroed box that the loop then
                // fills.
                copy = Activator.CreateInstance(structType);
                foreach (FieldInfo field in fields)
                {
                    field.SetValue(copy, field.GetValue(this.value));
                }
            }
            return new StructValue(copy);
        }

        public override object Value() => this.value;
    }
}
