/*
 * Holds a 32-bit int as an evaluation-stack value and returns it boxed from Value().
 */
namespace Binary
{
    public sealed class Int32StackValue : PrimitiveValueBase
    {
        private int value;

        public Int32StackValue(int value)
        {
            this.value = value;
        }

        public override object Value() => this.value;
    }
}
