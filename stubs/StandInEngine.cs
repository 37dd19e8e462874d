// Stand-in for the engine's COM server, which runs VBA on Windows and is not on these machines.
// It keeps what it is told, and with no VBA to run it answers a run with the procedure's name.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using DorviVex;

[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
public class StandInEngine : ITallalorPicHostCmd
{
    public string ConfigFileName;
    public bool IdeVisible;
    public EnumShutDown ShutdownMode;
    public CRequestItemForLauncher LastRun;
    public List<CRequestItemForLauncher> Queue = new List<CRequestItemForLauncher>();
    int lastRegId;

    delegate IntPtr CreateObject();
    static CreateObject creator;

    [DllImport("ole32.dll")]
    static extern void StandInRegisterClass(ref Guid clsid, CreateObject create);

    // Plays the part of the engine's COM registration: new TallalorPicEng() now creates this engine.
    public static void Register(StandInEngine engine)
    {
        creator = () => Marshal.GetIUnknownForObject(engine);
        Guid clsid = typeof(TallalorPicEngClass).GUID;
        StandInRegisterClass(ref clsid, creator);
    }

    public void Initialize(string bstrConfigFileName) { ConfigFileName = bstrConfigFileName; }

    public object GetHostObject(string bstrHostObjName, string bstrEngName) { return this; }

    public object RunVbaProc(string bstrEngName, string bstrVBAProj, string bstrModule, string bstrMethod, ref Array psaArray, EnumPriorityType emuPriority, int bBlocked, out string pbstrRunTimeErr)
    {
        LastRun = new CRequestItemForLauncher { m_emuPriority = emuPriority, m_bBlocked = bBlocked, m_bstrVBAProj = bstrVBAProj, m_bstrModule = bstrModule, m_bstrMethod = bstrMethod, m_lRegId = ++lastRegId };
        pbstrRunTimeErr = "";
        if (bBlocked == 0)
        {
            Queue.Add(LastRun);
            return null;
        }
        return bstrVBAProj + "." + bstrModule + "." + bstrMethod;
    }

    public void ShowIDE(bool bVisible) { IdeVisible = bVisible; }

    public void Shutdown(EnumShutDown enuMode)
    {
        ShutdownMode = enuMode;
        Queue.Clear();
    }

    public void GetQueuedProcs(out Array pSA_QueuedProcs) { pSA_QueuedProcs = Queue.ToArray(); }

    public void DeleteQueuedProc(int lProcId) { Queue.RemoveAll(item => item.m_lRegId == lProcId); }

    public void FindVbaProjInfo(string bstrProjName, out Array ppArrayModule, out Array ppArrayProcedure)
    {
        var runs = Queue.Where(item => item.m_bstrVBAProj == bstrProjName).ToList();
        ppArrayModule = runs.Select(item => item.m_bstrModule).Distinct().ToArray();
        ppArrayProcedure = runs.Select(item => item.m_bstrMethod).ToArray();
    }

    public void GetPID(out int lProcessID) { lProcessID = Process.GetCurrentProcess().Id; }
}
