namespace Binary
{
    public sealed partial class ObjectValue : PrimitiveValueBase
    {
        private object value;

        /// <summary>
        /// Only the reference is copied, so the clone shares the same object.
        /// </summary>
        public override IPrimitiveValue Clone() => (IPrimitiveValue)new ObjectValue(this.value);
    }
}
