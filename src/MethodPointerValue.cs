/*
 * Holds a reflected method and converts it to the native entry address that its runtime method
 * handle reports through GetFunctionPointer.
 */
using System;
using System.Reflection;

namespace Binary
{
    public sealed class MethodPointerValue : PrimitiveValueBase
    {
        private MethodBase method;

        public MethodPointerValue(MethodBase method)
        {
            this.method = method;
        }

        public override IntPtr ToIntPtr()
        {
            return this.method.MethodHandle.GetFunctionPointer();
        }
    }
}
