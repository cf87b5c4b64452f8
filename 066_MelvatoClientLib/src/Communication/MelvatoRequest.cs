namespace Melvato.Client.Lib.Communication
{
    using Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;

    /// <summary>
    ///   Used for building out the serialized JSON objects sent by fieldopscore servers.
    ///   This is used in both directions, both with the servers and clients.
    /// </summary>
    [Serializable]
    public class MelvatoRequest : ISerializable
    {
        /// <summary>
        /// A built request holds arguments in Arguments. A request that arrives by deserialization
        /// keeps the raw JArray and converts each index on demand.
        /// </summary>
        private readonly JArray _serializedArguments;
        private readonly bool[] _isArgumentDeserialized;
        private readonly bool _needsDeserializing;

        /// <summary>
        /// Size of underlying args.
        /// </summary>
        public int Count => Arguments?.Length ?? _serializedArguments?.Count ?? 0;

        /// <summary>
        /// Deserialized arguments.
        /// </summary>
        protected object[] Arguments { get; set; }

        /// <summary>
        /// Creates a new empty request object.
        /// </summary>
        protected MelvatoRequest()
        {
            _needsDeserializing = false;
        }

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected MelvatoRequest(SerializationInfo info, StreamingContext context)
        {
            // Arguments arrive as one JSON string under "Arguments", the key GetObjectData writes.
            _serializedArguments = JsonUtils.DeterministicDeserialize<JArray>((string)info.GetValue("Arguments", typeof(string)));
            _isArgumentDeserialized = new bool[_serializedArguments.Count];
            _needsDeserializing = true;
            // Slots start null and are filled by Get.
            Arguments = new object[_serializedArguments.Count];
        }

        /// <summary>
        /// Gets the deserialized object at the index. Calling deseierlize multiple times on the
        /// same object is not problematic, as another object is returned on subsequent calls, so
        /// there is no side effect in calling it multiple times.
        /// </summary>
        /// <typeparam name="TType">The type to deserialize to. The returned object will be of this type.</typeparam>
        /// <param name="index">The argument to retrieve.</param>
        /// <returns></returns>
        public TType Get<TType>(int index)
        {
            // A negative index is not checked here, but the array access below throws
            // IndexOutOfRangeException for it as well.
            if (index >= Count) { throw new IndexOutOfRangeException(); }
            if (_needsDeserializing && !_isArgumentDeserialized[index])
            {
                lock (_serializedArguments)
                {
                    // The flag is never set to true here, so every Get converts again from JSON to
                    // that call's TType and returns a new object, as the summary describes.
                    if (!_isArgumentDeserialized[index])
                    {
                        Arguments[index] = _serializedArguments[index].ToObject<TType>();
                    }
                }
            }
            // A built request is not converted, so asking for a different TType than the stored
            // object throws InvalidCastException.
            return (TType)Arguments[index];
        }

        /// <summary>
        /// Returns a request object with arguments from the provided array, or an empty one if none are provided.
        /// </summary>
        /// <param name="arguments">The list of objects to include.</param>
        /// <returns></returns>
        public static MelvatoRequest Params(params object[] arguments) => arguments == null || !arguments.Any() ? Empty : new MelvatoRequest { Arguments = arguments };

        /// <summary>
        /// Returns an empty request with no local variables.
        /// </summary>
        public static readonly MelvatoRequest Empty = new MelvatoRequest { Arguments = Array.Empty<object>() };

        /// <summary>
        /// Sends data about this object that can be later used with the deserialization contstructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes all arguments as a single JSON string under the key the deserialization
            // constructor reads.
            info.AddValue("Arguments", _needsDeserializing ? JsonUtils.DeterministicSerialize(_serializedArguments) : JsonUtils.DeterministicSerialize(Arguments));
        }
    }
}
