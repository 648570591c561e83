/*
 * Location that knows only its type: Type returns the type given at construction, while SetValue
 * and SetFieldValue both throw InvalidOperationException, so every write through it is refused.
 */
using System;
using System.Reflection;

namespace Binary
{
    public sealed class ReadOnlyLocation : NativeValueBase
    {
        private Type type;

        public ReadOnlyLocation(Type type)
        {
            this.type = type;
        }

        public override Type Type() => this.type;

        public override void SetValue(object value)
        {
            throw new InvalidOperationException();
        }

        public override void SetFieldValue(FieldInfo field, object value)
        {
            throw new InvalidOperationException();
        }
    }
}
