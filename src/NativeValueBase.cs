/*
 * Adds an overridable field-write hook that throws NotSupportedException by default.
 */
using System;
using System.Reflection;

namespace Binary
{
    public abstract class NativeValueBase : PrimitiveValueBase
    {
        public virtual void SetFieldValue(FieldInfo field, object value)
        {
            throw new NotSupportedException();
        }
    }
}
