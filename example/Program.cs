/*
 * Demonstrates the value classes on the console: typed conversions, widening a narrow value onto
 * the evaluation stack, checked narrowing that throws on overflow, and a write through one
 * location read back through another.
 */
using System;

namespace Binary.Example
{
    public static class Program
    {
        public static void Main()
        {
            TypedValue negative = new TypedValue((short)-1, typeof(short));
            // The tests expect short -1 read as uint to give 4294967295, its 32-bit pattern.
            Console.WriteLine("(short)-1 through ToUInt32: " + negative.ToUInt32());
            TypedValue fraction = new TypedValue(2.75, typeof(double));
            Console.WriteLine("2.75 through ToInt16: " + fraction.ToInt16());
            Console.WriteLine("2.75 through ToDouble: " + fraction.ToDouble());

            PrimitiveValueBase widened = new SByteValue(-1).ToStack();
            Console.WriteLine("(sbyte)-1 on the stack: " + widened.GetType().Name + " " + widened.Value());

            UInt64Value big = new UInt64Value(300);
            Console.WriteLine("conv.ovf.u2 of 300: " + big.Conv_ovf(typeof(ushort), false));
            try
            {
                // 300 exceeds byte's maximum of 255, so this checked conversion throws and the
                // catch prints the message.
                big.Conv_ovf(typeof(byte), false);
            }
            catch (OverflowException e)
            {
                Console.WriteLine("conv.ovf.u1 of 300: " + e.Message);
            }

            new ValueLocation(negative).SetValue((short)42);
            // The element location reads the variable's current value, so it sees the 42 written
            // just above.
            ElementLocation element = new ElementLocation(negative, 0);
            Console.WriteLine("42 written through a ValueLocation, read through an ElementLocation: " + element.Value());
        }
    }
}
