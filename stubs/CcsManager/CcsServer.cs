// Stand-in for the CCS Manager, the third-party call-handling server that 011's TRAPIClass connects to over
// TCP. It is not in this repository, so this small server takes its place on 127.0.0.1 and speaks what 011
// sends and reads (TRMessage.cs): a frame is STX, type byte (TRMessageTypeEnum), XML body, ETX, BCC; bodies
// are 011's classes as XmlSerializer writes them. Answers come from what each request asks:
// - TR_ANIALI (SetAniAli): ACK (NAK on a bad BCC), opens a call with a new CACH call ID, sends TR_CALL started
// - TR_GET_ANIALI: the call's ANI/ALI, completed from the ALI records of the data file by caller number
// - TR_GET_RELATED_ANIALI: the other calls from the same caller number
// - TR_DISPATCH: a dispatch recommendation from the call's incident type (data file): type, risk, responders
// - TR_GET_CALL_SCRIPT / TR_GET_CALL_LOG / TR_GET_CALL_IMAGES: the type's questions, the call's log, its
//   images (this stand-in keeps none)
// - TR_CLOSE_CALL / TR_RELEASED_CALL / TR_OPEN_RELEASED_CALL: the call's state, told back as TR_CALL
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using BraraVik.CachStandard.API;

namespace BraraVik.CachStandard.CcsManager
{
    public class CcsServer
    {
        private class Call
        {
            public TRAniAliClass AniAli;
            public string TypeCode;
            public TRCallLogClassCollection Log = new TRCallLogClassCollection();
        }

        private readonly TcpListener _listener;
        private readonly Dictionary<string, string[]> _ali = new Dictionary<string, string[]>();
        private readonly Dictionary<string, string[]> _types = new Dictionary<string, string[]>();
        private readonly Dictionary<Guid, Call> _calls = new Dictionary<Guid, Call>();
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        public CcsServer(int port, string dataFile)
        {
            foreach (string line in File.ReadAllLines(dataFile))
            {
                string[] f = line.Split('|');
                if (f[0] == "ALI") _ali[f[1]] = f;
                if (f[0] == "TYPE") _types[f[1]] = f;
            }
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = _listener.AcceptTcpClient();
                        lock (_clients) _clients.Add(client);
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
            lock (_clients) foreach (TcpClient c in _clients) c.Close();
        }

        private void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            MemoryStream pending = new MemoryStream();
            byte[] chunk = new byte[4096];
            Guid current = Guid.Empty;
            try
            {
                int n;
                while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    pending.Write(chunk, 0, n);
                    byte[] buf = pending.ToArray();
                    int start = 0, etx;
                    // A frame is complete once its ETX and the BCC after it are in.
                    while ((etx = Array.IndexOf(buf, TRMessage.ETX, start)) >= 0 && etx + 1 < buf.Length)
                    {
                        int stx = Array.IndexOf(buf, TRMessage.STX, start);
                        byte[] body = new byte[etx - stx - 2];
                        Array.Copy(buf, stx + 2, body, 0, body.Length);
                        byte bcc = 0;
                        for (int i = stx + 1; i <= etx; i++) bcc |= buf[i];
                        lock (_calls) Handle(stream, (TRMessageTypeEnum)buf[stx + 1], body, bcc == buf[etx + 1], ref current);
                        start = etx + 2;
                    }
                    pending = new MemoryStream();
                    pending.Write(buf, start, buf.Length - start);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            client.Close();
        }

        private void Handle(NetworkStream stream, TRMessageTypeEnum type, byte[] body, bool bccOk, ref Guid current)
        {
            Call call;
            switch (type)
            {
                case TRMessageTypeEnum.TR_ANIALI:
                    if (!bccOk) { Send(stream, TRMessageTypeEnum.TR_NAK, null); return; }
                    Send(stream, TRMessageTypeEnum.TR_ACK, null);
                    TRANIALIEventArgs set = (TRANIALIEventArgs)FromXml(body, typeof(TRANIALIEventArgs));
                    call = new Call { AniAli = set.AniAli, TypeCode = set.IncidentTypeCode };
                    current = Guid.NewGuid();
                    call.AniAli.CACHCallID = current;
                    if (call.AniAli.CallDateTime == DateTime.MinValue) call.AniAli.CallDateTime = DateTime.Now;
                    _calls[current] = call;
                    Log(call, "ANI/ALI " + call.AniAli.CallerNumber + " received" +
                        (string.IsNullOrEmpty(call.TypeCode) ? "" : ", incident type " + call.TypeCode));
                    SendCall(stream, current, TRCallStatusEnum.TR_CALL_STARTED);
                    return;
                case TRMessageTypeEnum.TR_GET_ANIALI:
                    if (!_calls.TryGetValue(ReadId(body), out call)) return;
                    string[] ali;
                    if (_ali.TryGetValue(call.AniAli.CallerNumber ?? "", out ali))
                    {
                        TRAniAliClass a = call.AniAli;
                        a.CallerName = ali[2];
                        a.CallerLocation = a.IncidentAddress = ali[3];
                        a.IncidentTown = ali[4];
                        a.IncidentState = ali[5];
                        a.IncidentZipcode = ali[6];
                        a.CallerLocationLatitude = a.IncidentLocationLatitude = double.Parse(ali[7]);
                        a.CallerLocationLongitude = a.IncidentLocationLongitude = double.Parse(ali[8]);
                        a.NetworkCarrier = ali[9];
                    }
                    Log(call, ali != null ? "ALI found for " + call.AniAli.CallerNumber : "no ALI for " + call.AniAli.CallerNumber);
                    Send(stream, TRMessageTypeEnum.TR_ANIALI, new TRANIALIEventArgs(call.AniAli.CACHCallID, call.AniAli, call.TypeCode));
                    return;
                case TRMessageTypeEnum.TR_GET_RELATED_ANIALI:
                    Guid id = ReadId(body);
                    TRAniAliClassCollection related = new TRAniAliClassCollection();
                    if (_calls.TryGetValue(id, out call))
                        foreach (KeyValuePair<Guid, Call> other in _calls)
                            if (other.Key != id && other.Value.AniAli.CallerNumber == call.AniAli.CallerNumber)
                                related.Add(other.Value.AniAli);
                    Send(stream, TRMessageTypeEnum.TR_GET_RELATED_ANIALI, related);
                    return;
                case TRMessageTypeEnum.TR_DISPATCH:
                    id = ReadId(body);
                    _calls.TryGetValue(id, out call);
                    string[] t = TypeOf(call);
                    TRDispatchRecommendationClass rec = new TRDispatchRecommendationClass(t == null ? 0 : int.Parse(t[3]), DateTime.Now,
                        t == null ? TRDispatchStatusEnum.TR_DISPATCH_REFUSED : TRDispatchStatusEnum.TR_DISPATCH_ACCEPTED);
                    if (t != null)
                    {
                        rec.IncidentTypes.Add(new TRIncidentTypeClass(t[2], t[1], int.Parse(t[3])));
                        foreach (string r in t[4].Split(','))
                            rec.Responders.Add(new TRResponderClass(r.Split(':')[0], r.Split(':')[1], int.Parse(t[3]),
                                null, null, null, null, call.AniAli.IncidentTown, call.AniAli.IncidentAddress));
                        Log(call, "dispatch recommended for " + t[2]);
                    }
                    Send(stream, TRMessageTypeEnum.TR_DISPATCH, new TRDispatchEventArgs(id, rec, null, null));
                    return;
                case TRMessageTypeEnum.TR_GET_CALL_SCRIPT:
                    _calls.TryGetValue(ReadId(body), out call);
                    TRCallScriptClass script = new TRCallScriptClass();
                    if ((t = TypeOf(call)) != null)
                    {
                        script.ChiefComplaint = t[2];
                        foreach (string q in t[5].Split(';'))
                            script.Add(t[2], q.Split('?')[0] + "?", q.Split('?')[1].Split('/'));
                    }
                    Send(stream, TRMessageTypeEnum.TR_GET_CALL_SCRIPT, script);
                    return;
                case TRMessageTypeEnum.TR_GET_CALL_LOG:
                    Send(stream, TRMessageTypeEnum.TR_GET_CALL_LOG,
                        _calls.TryGetValue(ReadId(body), out call) ? call.Log : new TRCallLogClassCollection());
                    return;
                case TRMessageTypeEnum.TR_GET_CALL_IMAGES:
                    Send(stream, TRMessageTypeEnum.TR_GET_CALL_IMAGES, new TRCallImageClassCollection());
                    return;
                case TRMessageTypeEnum.TR_CLOSE_CALL:
                    id = ((TRIncidentMessage)FromXml(body, typeof(TRIncidentMessage))).CACHCallID;
                    if (_calls.TryGetValue(id, out call)) Log(call, "call record closed");
                    SendCall(stream, id, TRCallStatusEnum.TR_CALL_CLOSED);
                    return;
                case TRMessageTypeEnum.TR_RELEASED_CALL:
                    if (_calls.TryGetValue(current, out call)) Log(call, "call record released");
                    SendCall(stream, current, TRCallStatusEnum.TR_CALL_RELEASED);
                    current = Guid.Empty;
                    return;
                case TRMessageTypeEnum.TR_OPEN_RELEASED_CALL:
                    current = ReadId(body);
                    if (_calls.TryGetValue(current, out call)) Log(call, "released call record opened");
                    SendCall(stream, current, TRCallStatusEnum.TR_CALL_STARTED);
                    return;
            }
        }

        private string[] TypeOf(Call call)
        {
            string[] t = null;
            if (call != null) _types.TryGetValue(call.TypeCode ?? "", out t);
            return t;
        }

        private static void Log(Call call, string text)
        {
            call.Log.Add(new TRCallLogClass(DateTime.Now, "CCS", text));
        }

        private void SendCall(NetworkStream stream, Guid id, TRCallStatusEnum status)
        {
            Call call;
            _calls.TryGetValue(id, out call);
            Send(stream, TRMessageTypeEnum.TR_CALL, new TRCallEventArgs(id, call == null ? null : call.AniAli.ID, status, null, null));
        }

        private static Guid ReadId(byte[] body)
        {
            return (Guid)FromXml(body, typeof(Guid));
        }

        private static object FromXml(byte[] body, Type type)
        {
            return new XmlSerializer(type).Deserialize(new MemoryStream(body));
        }

        // Bodies go out as UTF-8 without a byte-order mark; 011 reads a frame byte for byte
        // (TRMessage.SplitMessage), so a check byte may take any value. Only TR_DISPATCH has its BCC checked (over
        // the body, as 011's ProcessMessages does); the rest carry NoBCC.
        private static void Send(NetworkStream stream, TRMessageTypeEnum type, object body)
        {
            MemoryStream ms = new MemoryStream();
            ms.WriteByte(TRMessage.STX);
            ms.WriteByte((byte)type);
            byte[] xml = new byte[0];
            if (body != null)
            {
                MemoryStream xs = new MemoryStream();
                using (XmlWriter w = XmlWriter.Create(xs, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    new XmlSerializer(body.GetType()).Serialize(w, body);
                xml = xs.ToArray();
            }
            ms.Write(xml, 0, xml.Length);
            ms.WriteByte(TRMessage.ETX);
            ms.WriteByte(type == TRMessageTypeEnum.TR_DISPATCH ? TRMessage.CreateBCC(xml) : TRMessage.NoBCC);
            byte[] frame = ms.ToArray();
            lock (stream) stream.Write(frame, 0, frame.Length);
        }
    }
}
