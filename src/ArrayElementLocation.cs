/*
 * Refers to one element of an array by array and index; Type reports the array's element type,
 * such as int for an int[].
 */
using System;

namespace Binary
{
    public sealed class ArrayElementLocation : NativeValueBase
    {
        private Array array;
        private int index;

        public ArrayElementLocation(Array array, int index)
        {
            this.array = array;
            this.index = index;
        }

        public override Type Type()
        {
            return this.array.GetType().GetElementType();
        }
    }
}
