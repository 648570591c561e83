/*
 * Holds a byte and widens it to short or uint on request; every byte value fits both, so no value
 * changes.
 */
namespace Binary
{
    public sealed class ByteValue : IPrimitiveValue
    {
        private byte value;

        public ByteValue(byte value)
        {
            this.value = value;
        }

        public override object Value() => this.value;

        public override byte ToByte()
        {
            return this.value;
        }

        public override short ToInt16()
        {
            return this.value;
        }

        public override uint ToUInt32()
        {
            return this.value;
        }
    }
}
