/*
 * Defines the abstract root of the value hierarchy: Type and CalcTypeCode derive from whatever
 * Value() returns, and the To* conversions pass that object through Convert. The pointer
 * conversions chain through ToInt64 and ToUInt64, so overriding those also changes ToIntPtr,
 * ToUIntPtr and ToPointer.
 */
using System;

namespace Binary
{
    /// <summary>
    /// The root of every value. The To* conversions fall back to Convert over Value(); the other
    /// members throw NotSupportedException unless a class overrides them.
    /// </summary>
    public abstract class IPrimitiveValue
    {
        /// <summary>
        /// If Value() returns null, GetType throws NullReferenceException; a class that overrides
        /// neither method throws NotSupportedException here.
        /// </summary>
        public virtual Type Type() => this.Value().GetType();

        public virtual TypeCode CalcTypeCode() => System.Type.GetTypeCode(this.Type());

        public virtual IPrimitiveValue Clone() => throw new NotSupportedException();

        public virtual object Value() => throw new NotSupportedException();

        public virtual void SetValue(object value) => throw new NotSupportedException();

        public virtual PrimitiveValueBase ToStack() => throw new NotSupportedException();

        public virtual object Conv_ovf(Type type, bool un) => throw new NotSupportedException();

        public virtual bool ToBoolean() => Convert.ToBoolean(this.Value());

        public virtual sbyte ToSByte() => Convert.ToSByte(this.Value());

        public virtual byte ToByte() => Convert.ToByte(this.Value());

        /// <summary>
        /// Convert rounds to nearest even and checks the range, so 2.5 gives 2 and 40000 throws
        /// OverflowException.
        /// </summary>
        public virtual short ToInt16() => Convert.ToInt16(this.Value());

        public virtual ushort ToUInt16() => Convert.ToUInt16(this.Value());

        public virtual int ToInt32() => Convert.ToInt32(this.Value());

        public virtual uint ToUInt32() => Convert.ToUInt32(this.Value());

        public virtual long ToInt64() => Convert.ToInt64(this.Value());

        public virtual ulong ToUInt64() => Convert.ToUInt64(this.Value());

        public virtual float ToSingle() => Convert.ToSingle(this.Value());

        public virtual double ToDouble() => Convert.ToDouble(this.Value());

        /// <summary>
        /// In a 32-bit process the IntPtr constructor throws OverflowException for a long outside
        /// the int range.
        /// </summary>
        public virtual IntPtr ToIntPtr() => new IntPtr(this.ToInt64());

        public virtual UIntPtr ToUIntPtr() => new UIntPtr(this.ToUInt64());

        public virtual unsafe void* ToPointer() => (void*)this.ToIntPtr();
    }
}
