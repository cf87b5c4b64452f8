using System;
using System.Diagnostics;
using System.IO;
using System.Web.Services.Protocols;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.SOAPLOGGER
{
    /// <summary>
    /// Marks a proxy method whose SOAP request and response are written to the trace.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ClientSoapLoggerAttribute : SoapExtensionAttribute
    {
        public override Type ExtensionType { get { return typeof(ClientSoapLogger); } }

        public override int Priority { get; set; }
    }

    /// <summary>
    /// Copies each SOAP message through unchanged and writes it to the trace.
    /// </summary>
    public class ClientSoapLogger : SoapExtension
    {
        private Stream _oldStream;
        private Stream _newStream;

        public override Stream ChainStream(Stream stream)
        {
            _oldStream = stream;
            _newStream = new MemoryStream();
            return _newStream;
        }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute) { return null; }

        public override object GetInitializer(Type serviceType) { return null; }

        public override void Initialize(object initializer) { }

        public override void ProcessMessage(SoapMessage message)
        {
            switch (message.Stage)
            {
                case SoapMessageStage.AfterSerialize:
                    _newStream.Position = 0;
                    Log("Request", _newStream);
                    _newStream.CopyTo(_oldStream);
                    break;
                case SoapMessageStage.BeforeDeserialize:
                    _oldStream.CopyTo(_newStream);
                    _newStream.Position = 0;
                    Log("Response", _newStream);
                    break;
            }
        }

        private static void Log(string what, Stream stream)
        {
            var text = new StreamReader(stream).ReadToEnd();
            stream.Position = 0;
            Trace.WriteLine(what + ": " + text, "ClientSoapLogger");
        }
    }
}
