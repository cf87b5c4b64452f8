namespace Melvato.Client.Lib.Communication
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// A received request read as 1 typed argument.
    /// </summary>
    [Serializable]
    public class MelvatoRequest<T1> : MelvatoRequest
    {
        protected MelvatoRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public T1 Arg1 => Get<T1>(0);
    }

    /// <summary>
    /// A received request read as 2 typed arguments.
    /// </summary>
    [Serializable]
    public class MelvatoRequest<T1, T2> : MelvatoRequest<T1>
    {
        protected MelvatoRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public T2 Arg2 => Get<T2>(1);
    }

    /// <summary>
    /// A received request read as 3 typed arguments.
    /// </summary>
    [Serializable]
    public class MelvatoRequest<T1, T2, T3> : MelvatoRequest<T1, T2>
    {
        protected MelvatoRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public T3 Arg3 => Get<T3>(2);
    }

    /// <summary>
    /// A received request read as 4 typed arguments.
    /// </summary>
    [Serializable]
    public class MelvatoRequest<T1, T2, T3, T4> : MelvatoRequest<T1, T2, T3>
    {
        protected MelvatoRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public T4 Arg4 => Get<T4>(3);
    }

    /// <summary>
    /// A received request read as 5 typed arguments.
    /// </summary>
    [Serializable]
    public class MelvatoRequest<T1, T2, T3, T4, T5> : MelvatoRequest<T1, T2, T3, T4>
    {
        protected MelvatoRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public T5 Arg5 => Get<T5>(4);
    }

    /// <summary>
    /// A received request read as 6 typed arguments.
    /// </summary>
    [Serializable]
    public class MelvatoRequest<T1, T2, T3, T4, T5, T6> : MelvatoRequest<T1, T2, T3, T4, T5>
    {
        protected MelvatoRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public T6 Arg6 => Get<T6>(5);
    }

    /// <summary>
    /// A received request read as 7 typed arguments.
    /// </summary>
    [Serializable]
    public class MelvatoRequest<T1, T2, T3, T4, T5, T6, T7> : MelvatoRequest<T1, T2, T3, T4, T5, T6>
    {
        protected MelvatoRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public T7 Arg7 => Get<T7>(6);
    }

    /// <summary>
    /// A received request read as 8 typed arguments.
    /// </summary>
    [Serializable]
    public class MelvatoRequest<T1, T2, T3, T4, T5, T6, T7, T8> : MelvatoRequest<T1, T2, T3, T4, T5, T6, T7>
    {
        protected MelvatoRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public T8 Arg8 => Get<T8>(7);
    }
}
