using Xunit;

namespace Binary.Tests
{
    public class TypedValueTests
    {
        [Fact]
        public void ConvertsThroughTheClassThatFitsTheValue()
        {
            TypedValue typed = new TypedValue((short)-1, typeof(short));
            Assert.Equal(4294967295u, typed.ToUInt32());

            typed.SetValue(2.75);
            Assert.Equal((short)2, typed.ToInt16());
        }
    }
}
