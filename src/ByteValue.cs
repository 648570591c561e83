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
            byte b = this.value;
            return b;
        }

        public override short ToInt16()
        {
            byte b = this.value;
            // Zero-extends, so the result is always 0..255 and never negative.
            return b;
        }

        public override uint ToUInt32()
        {
            byte b = this.value;
            return b;
        }
    }
}
