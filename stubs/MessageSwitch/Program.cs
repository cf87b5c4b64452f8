// Starts the stand-in for the ZALVERO message switch (Switch.cs) or, with --workstation, a workstation on it
// (Workstation.cs).
//   MessageSwitch.exe [port ...] [--utf16 <workstation>[,...]]
//                                       listens on 127.0.0.1; default 7852 (module port of the MsgSvrDef
//                                       settings), 7854 (their connect-to port) and 8995 (170, 076, 105);
//                                       --utf16 names the pipe workstations that read UTF-16 (123, 108, 180)
//   MessageSwitch.exe --workstation <name> [--port 7852] [--ori <ORI>] [--send "<to> <type> <body>"]
//                                       logs on as <name>, sends --send or each line typed (with the device
//                                       ORI --ori in the header), prints replies
using System;
using System.Threading;

namespace QuaveVik.Zalvero.MessageSwitch
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int at = Array.IndexOf(args, "--workstation");
            if (at < 0)
            {
                string utf16 = Option(args, "--utf16");
                string[] portArgs = Array.FindAll(args, a => a != "--utf16" && a != utf16);
                int[] ports = portArgs.Length > 0 ? Array.ConvertAll(portArgs, int.Parse) : new[] { 7852, 7854, 8995 };
                using (SwitchServer server = new SwitchServer(ports))
                {
                    server.Utf16Workstations.UnionWith((utf16 ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                    server.Start();
                    Console.WriteLine("ZALVERO message switch stand-in listening on 127.0.0.1:" + string.Join(",", ports));
                    Thread.Sleep(Timeout.Infinite);
                }
            }

            string send = Option(args, "--send");
            using (Workstation workstation = new Workstation("127.0.0.1", int.Parse(Option(args, "--port") ?? "7852"), args[at + 1]) { Ori = Option(args, "--ori") ?? "" })
            {
                workstation.LogOn();
                Console.WriteLine("<<< " + workstation.Receive());
                if (send != null)
                {
                    workstation.SendLine(send);
                    SwitchMessage reply = workstation.Receive();
                    Console.WriteLine("<<< " + reply);
                    return reply == null ? 1 : 0;
                }
                new Thread(() =>
                {
                    try
                    {
                        SwitchMessage message;
                        while ((message = workstation.Receive()) != null)
                        {
                            Console.WriteLine("<<< " + message);
                        }
                    }
                    catch (System.IO.IOException)
                    {
                    }
                }) { IsBackground = true }.Start();
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim().Length > 0)
                    {
                        workstation.SendLine(line);
                    }
                }
                Thread.Sleep(2000);
            }
            return 0;
        }

        private static string Option(string[] args, string name)
        {
            int at = Array.IndexOf(args, name);
            return at >= 0 && at + 1 < args.Length ? args[at + 1] : null;
        }
    }
}
