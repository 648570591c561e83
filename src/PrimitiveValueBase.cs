namespace Binary
{
    /// <summary>
    /// A value that the evaluation stack holds as it is; narrow values widen to one through ToStack.
    /// </summary>
    public abstract class PrimitiveValueBase : IPrimitiveValue
    {
        public override PrimitiveValueBase ToStack() => this;
    }
}
