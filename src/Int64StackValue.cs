/*
 * Holds a 64-bit long as an evaluation-stack value and returns it boxed from Value().
 */
namespace Binary
{
    public sealed class Int64StackValue : PrimitiveValueBase
    {
        private long value;

        public Int64StackValue(long value)
        {
            this.value = value;
        }

        public override object Value() => this.value;
    }
}
