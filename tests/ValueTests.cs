/*
 * xUnit tests for the concrete value classes. Narrow integers convert by keeping or extending
 * their bits rather than by range checks. ToStack widens small integers to Int32StackValue and
 * 64-bit ones to Int64StackValue. DoubleValue and UInt64Value truncate in To* but throw in
 * Conv_ovf, and reference values share or copy on Clone. MethodPointerValue exposes a method's
 * entry point.
 */
using System;
using System.Reflection;
using Xunit;

namespace Binary.Tests
{
    public class ValueTests
    {
        /// <summary>
        /// A mutable struct lets the test check that StructValue.Clone gives a separate boxed copy.
        /// </summary>
        private struct Point
        {
            public int X;
        }

        [Fact]
        public void NarrowValuesConvertAsTheirCommentsSay()
        {
            BooleanValue flag = new BooleanValue(false);
            flag.SetValue(2);
            IPrimitiveValue flagCopy = flag.Clone();
            Assert.Equal(1, flag.ToInt32());
            flag.SetValue(0);
            Assert.Equal(0, flag.ToInt32());
            // SetValue(2) stores true, which reads back as 1; the clone taken before SetValue(0)
            // keeps 1, so Clone copies and does not share.
            Assert.Equal(1, flagCopy.ToInt32());

            ByteValue b = new ByteValue(200);
            // 200 stays 200 when widened, so a byte is zero-extended, not sign-extended.
            Assert.Equal((short)200, b.ToInt16());
            Assert.Equal(200u, b.ToUInt32());

            CharValue c = new CharValue('a');
            c.SetValue("x");
            Assert.Equal(120u, c.ToUInt32());
            // A one-character string is taken as that character, so "x" gives 120; 70000 exceeds
            // char's 65535, and "ab" is not one character.
            Assert.Throws<OverflowException>(() => c.SetValue(70000));
            Assert.Throws<FormatException>(() => c.SetValue("ab"));

            SByteValue sb = new SByteValue(-1);
            Assert.Equal((object)(sbyte)-1, sb.Value());
            // Sbyte -1 read as ushort gives 65535: it is sign-extended, then kept to 16 bits.
            Assert.Equal((ushort)65535, sb.ToUInt16());

            Int16Value s = new Int16Value(-1);
            // Short -1 to byte keeps the low 8 bits, 255.
            Assert.Equal((byte)255, s.ToByte());
            s.SetValue(2.5);
            Assert.Equal((short)2, s.ToInt16());
            s.SetValue(3.5);
            // Storing a double rounds to nearest even, so 2.5 becomes 2 and 3.5 becomes 4; 40000
            // exceeds short's 32767 and throws.
            Assert.Equal((short)4, s.ToInt16());
            Assert.Throws<OverflowException>(() => s.SetValue(40000));

            UInt16Value us = new UInt16Value();
            us.SetValue((short)-1);
            Assert.Equal(65535, us.ToInt32());
            us.SetValue(70000);
            // UInt16Value wraps instead of throwing: -1 becomes 65535, and 70000 becomes 70000 -
            // 65536 = 4464.
            Assert.Equal(4464, us.ToInt32());
            us.SetValue(3.9f);
            // 3.9f truncates to 3 here, unlike the rounding Int16Value applies to 2.5 and 3.5.
            Assert.Equal(3, us.ToInt32());
            us.SetValue("12");
            Assert.Equal(12, us.ToInt32());

            // UInt32Value keeps the low bits: 255 is 0xFF, which is -1 as sbyte, and 256 is 0x100,
            // whose low byte is 0; 65535 and 65536 behave the same way at 16 bits.
            Assert.Equal((sbyte)-1, new UInt32Value(255).ToSByte());
            Assert.Equal((sbyte)0, new UInt32Value(256).ToSByte());
            Assert.Equal((short)-1, new UInt32Value(65535).ToInt16());
            Assert.Equal((ushort)0, new UInt32Value(65536).ToUInt16());
        }

        [Fact]
        public void ToStackWidensToAStackValue()
        {
            Assert.Equal((object)-1, Assert.IsType<Int32StackValue>(new SByteValue(-1).ToStack()).Value());
            Assert.Equal((object)-5, Assert.IsType<Int32StackValue>(new Int16Value(-5).ToStack()).Value());
            // ulong.MaxValue lands on the stack as long -1, the same 64 bits.
            Assert.Equal((object)-1L, Assert.IsType<Int64StackValue>(new UInt64Value(ulong.MaxValue).ToStack()).Value());
            DoubleValue d = new DoubleValue(1.5);
            // A double already counts as a stack value, so ToStack returns the same object.
            Assert.Same(d, d.ToStack());
        }

        [Fact]
        public void DoubleValueTruncatesAndChecksConversions()
        {
            DoubleValue d = new DoubleValue(2.9);
            // 2.9 truncates toward zero to 2 for every integer target.
            Assert.Equal((short)2, d.ToInt16());
            Assert.Equal(2, d.ToInt32());
            Assert.Equal((byte)2, d.ToByte());

            d.SetValue(300.0);
            // Conv_ovf returns the value boxed as the target type; 300 fits short but not byte.
            Assert.Equal((object)(short)300, d.Conv_ovf(typeof(short), false));
            Assert.Throws<OverflowException>(() => d.Conv_ovf(typeof(byte), false));
            Assert.Throws<ArgumentException>(() => d.Conv_ovf(typeof(float), false));
            // Float is not an accepted Conv_ovf target, and SetValue refuses an int with
            // InvalidCastException instead of converting it.
            Assert.Throws<InvalidCastException>(() => d.SetValue(1));

            d.SetValue(double.NaN);
            // NaN fits no integer type, so the checked conversion throws.
            Assert.Throws<OverflowException>(() => d.Conv_ovf(typeof(int), false));

            d.SetValue(-1.0);
            Assert.Equal((object)(sbyte)-1, d.Conv_ovf(typeof(sbyte), false));
            // Without un, -1.0 converts to sbyte -1; with un set, the same conversion throws.
            Assert.Throws<OverflowException>(() => d.Conv_ovf(typeof(sbyte), true));
        }

        [Fact]
        public void UInt64ValueTruncatesAndChecksConversions()
        {
            UInt64Value v = new UInt64Value(0x101FF);
            // 0x101FF keeps its low bits: 0xFF is -1 as sbyte and 255 as byte, and 0x1FF is the
            // ushort result.
            Assert.Equal((sbyte)-1, v.ToSByte());
            Assert.Equal((byte)0xFF, v.ToByte());
            Assert.Equal((ushort)0x1FF, v.ToUInt16());

            Assert.Throws<OverflowException>(() => new UInt64Value(300).Conv_ovf(typeof(byte), false));
            Assert.Equal((object)5L, new UInt64Value(5).Conv_ovf(typeof(long), false));
            // ulong.MaxValue exceeds long's range, so the conversion throws when un is set.
            Assert.Throws<OverflowException>(() => new UInt64Value(ulong.MaxValue).Conv_ovf(typeof(long), true));
            // UIntPtr is an accepted target, but float is not.
            Assert.Equal((object)new UIntPtr(5), new UInt64Value(5).Conv_ovf(typeof(UIntPtr), false));
            Assert.Throws<ArgumentException>(() => new UInt64Value(5).Conv_ovf(typeof(float), false));
        }

        [Fact]
        public void ReferenceValuesShareOrCopyAsTheirCommentsSay()
        {
            object shared = new object();
            // ObjectValue.Clone shares the same reference.
            Assert.Same(shared, new ObjectValue(shared).Clone().Value());

            ArrayValue array = new ArrayValue(new int[1]);
            ((int[])array.Clone().Value())[0] = 7;
            // ArrayValue.Clone shares the array, so the write through the clone shows through the
            // original.
            Assert.Equal(7, ((int[])array.Value())[0]);

            StructValue point = new StructValue(new Point { X = 1 });
            IPrimitiveValue copy = point.Clone();
            // FieldInfo.SetValue changes this box in place, so copy must hold its own box for the
            // original to stay at 1.
            typeof(Point).GetField("X").SetValue(copy.Value(), 5);
            Assert.Equal(5, ((Point)copy.Value()).X);
            Assert.Equal(1, ((Point)point.Value()).X);
            // An object that is not a struct is rejected with ArgumentException, while null is
            // accepted and clones to null.
            Assert.Throws<ArgumentException>(() => new StructValue(new object()));
            Assert.Null(new StructValue(null).Clone().Value());

            StringValue text = new StringValue();
            text.SetValue(12);
            // StringValue stores the text form of a non-string, so 12 becomes "12", and it stores
            // null as null.
            Assert.Equal("12", text.Value());
            text.SetValue(null);
            Assert.Null(text.Value());
        }

        [Fact]
        public void MethodPointerGivesTheMethodsEntryPoint()
        {
            MethodInfo method = typeof(ValueTests).GetMethod(nameof(this.MethodPointerGivesTheMethodsEntryPoint));
            IntPtr pointer = new MethodPointerValue(method).ToIntPtr();
            // The pointer must equal the runtime's function pointer for the method handle and must
            // not be zero.
            Assert.Equal(method.MethodHandle.GetFunctionPointer(), pointer);
            Assert.NotEqual(IntPtr.Zero, pointer);
        }
    }
}
