/*
 * xUnit tests that expect TypedValue to convert according to its wrapped value's class. It keeps
 * its declared type through Clone even when that type differs from the runtime type, and it yields
 * a pointer only for a boxed pointer.
 */
using System;
using System.Reflection;
using Xunit;

namespace Binary.Tests
{
    public class TypedValueTests
    {
        [Fact]
        public void ConvertsThroughTheClassThatFitsTheValue()
        {
            TypedValue typed = new TypedValue((short)-1, typeof(short));
            // Short -1 read as uint gives its 32-bit pattern 4294967295 and does not throw.
            Assert.Equal(4294967295u, typed.ToUInt32());

            typed.SetValue(2.75);
            Assert.Equal((short)2, typed.ToInt16());
        }

        [Fact]
        public unsafe void KeepsItsTypeAndValueAndFollowsTheWrappedClass()
        {
            TypedValue typed = new TypedValue(2.5, typeof(object));
            Assert.Equal(typeof(object), typed.Type());
            Assert.Equal((object)2.5, typed.Value());
            Assert.Equal(2.5, typed.ToDouble());
            IPrimitiveValue copy = typed.Clone();
            Assert.Equal(typeof(object), copy.Type());
            Assert.Equal(2.5, copy.ToDouble());

            Assert.Equal(7f, new TypedValue(7, typeof(int)).ToSingle());
            Assert.Equal((short)1, new TypedValue(true, typeof(bool)).ToInt16());
            Assert.Equal(new IntPtr(5), new TypedValue(5u, typeof(uint)).ToIntPtr());

            object boxed = Pointer.Box((void*)1234, typeof(byte*));
            // Pointer.Box carries the address 1234 as byte*, and ToPointer must return it
            // unchanged; a plain int throws ArgumentException.
            Assert.True(new TypedValue(boxed, typeof(byte*)).ToPointer() == (void*)1234);
            Assert.Throws<ArgumentException>(() => new TypedValue(5, typeof(int)).ToPointer());
        }
    }
}
