using System;
using DorviVex;

class Program
{
    static void Main(string[] args)
    {
        // On Windows the engine's COM registration does this; here the stand-in takes its place.
        var standIn = new StandInEngine();
        StandInEngine.Register(standIn);

        TallalorPicEng engine = new TallalorPicEng();
        engine.Initialize(args[0]);
        Console.WriteLine("Initialize: config file " + standIn.ConfigFileName);

        engine.GetPID(out int pid);
        Console.WriteLine("GetPID: " + pid);

        engine.ShowIDE(true);
        Console.WriteLine("ShowIDE: IDE shown " + standIn.IdeVisible);

        Array procArgs = null;
        object result = engine.RunVbaProc("Engine", "Project", "Module", "Method", ref procArgs, pbstrRunTimeErr: out string error);
        Console.WriteLine("RunVbaProc: result " + result + ", runtime error '" + error + "'");

        engine.RunVbaProc("Engine", "Project", "Module", "Later", ref procArgs, EnumPriorityType.LOW_REQ, 0, out error);
        int regId = standIn.Queue[0].m_lRegId;
        Console.WriteLine("RunVbaProc queued: reg id " + regId + ", " + standIn.Queue.Count + " queued");

        // Removes every queued item whose reg id matches, leaving the queue empty here.
        engine.DeleteQueuedProc(regId);
        Console.WriteLine("DeleteQueuedProc: " + standIn.Queue.Count + " queued");

        Console.WriteLine("GetHostObject: " + engine.GetHostObject("Host", "Engine"));

        engine.Shutdown(EnumShutDown.SFT_Shutdown);
        Console.WriteLine("Shutdown: mode " + standIn.ShutdownMode);
    }
}
