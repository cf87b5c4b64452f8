/*
 * Exception types that tag an error with the side it came from through FieldOpsSources, plus one
 * exception type for replies that carried no result.
 */
namespace Melvato.Client.Lib.Exceptions
{
    using Communication;
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Base for errors tagged with the side they came from. ExceptionSource defaults to Melvato, and
    /// each subclass fixes it by overriding the getter.
    /// </summary>
    [Serializable]
    [SuppressMessage("ReSharper", "AnnotationConflictInHierarchy")]
    public class FieldOpsException : Exception
    {
        /// <summary>
        /// Subclasses override only the getter with a fixed value while the setter remains the base
        /// one, so assigning ExceptionSource on a subclass instance does not change what the getter
        /// returns.
        /// </summary>
        public virtual FieldOpsSources ExceptionSource { get; set; } = FieldOpsSources.Melvato;

        public FieldOpsException() { }

        public FieldOpsException(string message) : base(message) { }

        public FieldOpsException(string message, Exception inner) : base(message, inner) { }
    }

    public class ConnectorException : FieldOpsException
    {
        public override FieldOpsSources ExceptionSource => FieldOpsSources.Connector;

        public ConnectorException() { }

        public ConnectorException(string message) : base(message) { }

        public ConnectorException(string message, Exception inner) : base(message, inner) { }
    }

    public class MelvatoException : FieldOpsException
    {
        /// <summary>
        /// Returns the same value as the base default, but as a getter-only override it stays fixed
        /// whatever is assigned.
        /// </summary>
        public override FieldOpsSources ExceptionSource => FieldOpsSources.Melvato;

        public MelvatoException() { }

        public MelvatoException(string message) : base(message) { }

        public MelvatoException(string message, Exception inner) : base(message, inner) { }
    }

    public class ClientException : FieldOpsException
    {
        public override FieldOpsSources ExceptionSource => FieldOpsSources.Client;

        public ClientException() { }

        public ClientException(string message) : base(message) { }

        public ClientException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    /// Derives from Exception, not FieldOpsException, so catch blocks for FieldOpsException do not
    /// catch it; InvokeWrappedAsync&lt;TData&gt; throws it when a reply has neither an error nor a
    /// result.
    /// </summary>
    public class NoResultException : Exception
    {
        public MelvatoRequest Request { get; }
        public MelvatoResponse Response { get; }

        public NoResultException(MelvatoRequest request, MelvatoResponse response):base("No result was returned with the response; see the inner response object")
        {
            Request = request;
            Response = response;
        }
    }
}
