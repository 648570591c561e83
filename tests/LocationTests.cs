/*
 * xUnit tests that expect each location to act on live storage rather than a snapshot. Element,
 * value and indexed locations follow or write the wrapped variable, and a field location rereads
 * the field on each call. An array element location reports the element type, and a read-only
 * location refuses writes.
 */
using System;
using System.Reflection;
using Xunit;

namespace Binary.Tests
{
    public class LocationTests
    {
        private class Holder
        {
            public int Count;
        }

        [Fact]
        public void ElementLocationAndItsCloneReadTheVariable()
        {
            TypedValue variable = new TypedValue(5, typeof(int));
            ElementLocation location = new ElementLocation(variable, 0);
            Assert.Equal(typeof(int), location.Type());
            Assert.Equal((object)5, location.Value());
            variable.SetValue(6);
            Assert.Equal((object)6, location.Value());

            // The clone still sees later writes to variable, so cloning keeps the reference to the
            // variable and does not copy the 6.
            ElementLocation copy = Assert.IsType<ElementLocation>(location.Clone());
            variable.SetValue(9);
            Assert.Equal((object)9, copy.Value());
        }

        [Fact]
        public void ValueAndIndexedLocationsWriteThroughToTheVariable()
        {
            TypedValue typed = new TypedValue((short)-1, typeof(short));
            ValueLocation value = new ValueLocation(typed);
            Assert.Equal(typeof(short), value.Type());
            // 2.75 written through a short location is stored as 2, truncated toward zero, where
            // Convert would round it to 3.
            value.SetValue(2.75);
            Assert.Equal((short)2, typed.ToInt16());

            StringValue text = new StringValue();
            text.SetValue("a");
            IndexedLocation indexed = new IndexedLocation(text, 0);
            Assert.Equal(typeof(string), indexed.Type());
            // The location reports string as its type, and the int 12 reaches the wrapped string
            // as "12".
            indexed.SetValue(12);
            Assert.Equal("12", text.Value());
        }

        [Fact]
        public void FieldLocationReadsTheInstancesCurrentField()
        {
            Holder holder = new Holder { Count = 1 };
            FieldLocation location = new FieldLocation(typeof(Holder).GetField("Count"), new ObjectValue(holder));
            Assert.Equal((object)1, location.Value());
            holder.Count = 2;
            Assert.Equal((object)2, location.Value());
        }

        [Fact]
        public void ArrayElementLocationGivesTheElementType()
        {
            // Only the element type is checked; index 3 lies within the four elements of a 2x2
            // array.
            Assert.Equal(typeof(int), new ArrayElementLocation(new int[2, 2], 3).Type());
        }

        [Fact]
        public void ReadOnlyLocationRefusesWrites()
        {
            ReadOnlyLocation location = new ReadOnlyLocation(typeof(Holder));
            Assert.Equal(typeof(Holder), location.Type());
            Assert.Throws<InvalidOperationException>(() => location.SetValue(new Holder()));
            FieldInfo field = typeof(Holder).GetField("Count");
            Assert.Throws<InvalidOperationException>(() => location.SetFieldValue(field, 1));
        }
    }
}
