using System;
using System.Diagnostics;
using DorviVex;
using Xunit;

// One class: the stand-in's registration is process-wide, and each test registers its own engine.
public class EngineCommandTests
{
    readonly StandInEngine standIn = new StandInEngine();
    readonly TallalorPicEng engine;

    public EngineCommandTests()
    {
        StandInEngine.Register(standIn);
        engine = new TallalorPicEng();
    }

    [Fact]
    public void InitializePassesTheConfigFileName()
    {
        engine.Initialize("engine.cfg");
        Assert.Equal("engine.cfg", standIn.ConfigFileName);
    }

    [Fact]
    public void GetPidReturnsTheEnginesProcessId()
    {
        engine.GetPID(out int pid);
        Assert.Equal(Process.GetCurrentProcess().Id, pid);
    }

    [Fact]
    public void ShowIdePassesTheFlag()
    {
        engine.ShowIDE(true);
        Assert.True(standIn.IdeVisible);
    }

    [Fact]
    public void ShutdownPassesTheMode()
    {
        engine.Shutdown(EnumShutDown.DLY_Shutdown);
        Assert.Equal(EnumShutDown.DLY_Shutdown, standIn.ShutdownMode);
    }

    [Fact]
    public void DefaultRunIsBlockingAtHighPriority()
    {
        Array procArgs = null;
        // Only the out argument is named, so the priority and blocking defaults are what get
        // checked below.
        object result = engine.RunVbaProc("Engine", "Project", "Module", "Method", ref procArgs, pbstrRunTimeErr: out string error);
        Assert.Equal("Project.Module.Method", result);
        Assert.Equal("", error);
        Assert.Equal(EnumPriorityType.HI_REQ, standIn.LastRun.m_emuPriority);
        Assert.Equal(1, standIn.LastRun.m_bBlocked);
        // A blocking run is answered directly and never enters the queue.
        Assert.Empty(standIn.Queue);
    }

    [Fact]
    public void QueuedRunKeepsItsPriorityAndIsDeletedByRegId()
    {
        Array procArgs = null;
        // A non-blocking run returns null and is queued; both runs here share one counter, so
        // their reg ids differ.
        Assert.Null(engine.RunVbaProc("Engine", "Project", "Module", "First", ref procArgs, EnumPriorityType.LOW_REQ, 0, out _));
        engine.RunVbaProc("Engine", "Project", "Module", "Second", ref procArgs, EnumPriorityType.MID_REQ, 0, out _);
        Assert.Equal(EnumPriorityType.LOW_REQ, standIn.Queue[0].m_emuPriority);

        // Deleting by the first item's reg id removes only "First", leaving "Second" as the single
        // entry.
        engine.DeleteQueuedProc(standIn.Queue[0].m_lRegId);
        Assert.Equal("Second", Assert.Single(standIn.Queue).m_bstrMethod);
    }

    [Fact]
    public void GetHostObjectReturnsTheEngine()
    {
        Assert.Same(standIn, engine.GetHostObject("Host", "Engine"));
    }
}
