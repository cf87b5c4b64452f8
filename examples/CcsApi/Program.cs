using System;
using System.Threading;
using Microsoft.VisualBasic;
using BraraVik.CachStandard.API;

namespace BraraVik.CachStandard.API.Example
{
    /// <summary>
    /// Does the VB6 screen's part: CreateObject by ProgId, Connect to the CCS Manager, answer a call
    /// (SetAniAli with a caller number and incident type code), ask for its ANI/ALI, related ANI/ALI,
    /// dispatch recommendation and call script, close it, and print each event.
    ///   CcsApi.Example.exe &lt;port&gt; [caller number] [incident type code]
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            AutoResetEvent started = new AutoResetEvent(false);
            Guid callId = Guid.Empty;
            TRAPIClass api = (TRAPIClass)Interaction.CreateObject("BraraVik.CachStandard.API.TRAPIClass");
            api.TRCallEvent += e => { Console.WriteLine("TRCallEvent " + e.CallStatus + " " + e.CACHCallIDString + " " + e.AniAliID); callId = e.CACHCallID; started.Set(); };
            api.TRANIALIEvent += e => Console.WriteLine("TRANIALIEvent " + e.CACHCallIDString + " " + e.AniAli.CallerNumber + " " + e.AniAli.CallerName + ", " + e.AniAli.IncidentAddress + ", " + e.AniAli.IncidentTown + " type " + e.IncidentTypeCode);
            api.TRDispatchEvent += e => Console.WriteLine("TRDispatchEvent " + e.CACHCallIDString + " " + e.DispatchRecom.DispatchStatus);
            Console.WriteLine("Connect: " + api.Connect("127.0.0.1", int.Parse(args[0])));

            TRAniAliClass call = new TRAniAliClass(1, 2, DateTime.Now);
            call.ID = "A1";
            call.CallerNumber = args.Length > 1 ? args[1] : "5551234";
            Console.WriteLine("SetAniAli: " + api.SetAniAli(call, args.Length > 2 ? args[2] : "FIRE"));
            started.WaitOne(10000);

            TRAniAliClass aniAli = api.GetAniAli(callId);
            Console.WriteLine("GetAniAli: " + aniAli.CallerName + ", " + aniAli.IncidentAddress + " (" + aniAli.NetworkCarrier + ")");
            Console.WriteLine("GetRelatedAniAli: " + api.GetRelatedAniAli(callId).Count + " related");
            TRDispatchRecommendationClass rec = api.GetDispatchRecommendation(callId);
            Console.WriteLine("GetDispatchRecommendation: priority " + rec.DispatchPriority + ", " + rec.DispatchStatus);
            foreach (TRIncidentTypeClass type in rec.IncidentTypes)
                Console.WriteLine("  incident type " + type.Code + " " + type.Name + " risk " + type.RiskValue);
            foreach (TRResponderClass responder in rec.Responders)
                Console.WriteLine("  responder " + responder.ResponderType + " " + responder.ResponderSkillLevel);
            TRCallScriptClass script = api.GetCallScript(callId);
            Console.WriteLine("GetCallScript: " + script.ChiefComplaint);
            foreach (TRScriptModuleClass module in script.ScriptModules)
                foreach (TRScriptQuestionClass question in module.Questions)
                    Console.WriteLine("  " + question.Question + " " + string.Join("/", question.Answers));
            api.CloseCallRecord(callId);
            started.WaitOne(10000);
            api.Disconnect();
            Thread.Sleep(500); // lets the listening thread see the closed link before the process ends
        }
    }
}
