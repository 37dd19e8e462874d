/*
 * Declares managed bindings for a COM engine. TallalorPicEngClass is the creatable class whose
 * extern methods the runtime forwards to the native object, and ITallalorPicHostCmd declares the
 * same commands as an interface. TallalorPicEng ties them together through CoClass, so new on it
 * creates TallalorPicEngClass. The enums and CRequestItemForLauncher describe values that cross
 * the COM boundary: request priority, shutdown mode and queued request entries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace DorviVex
{
    /// <summary>
    /// ComSourceInterfaces names ITallalorPicEngEvents as the event source, with the double null
    /// ending the list.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("501B3A8D-8059-11D5-8249-0010A4EA41CA"), TypeLibType((short)2), ComSourceInterfaces("DorviVex.ITallalorPicEngEvents\0\0")]
    public class TallalorPicEngClass : ITallalorPicHostCmd, TallalorPicEng, ITallalorPicEngEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.BStr)] string bstrConfigFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetHostObject([In, MarshalAs(UnmanagedType.BStr)] string bstrHostObjName, [In, MarshalAs(UnmanagedType.BStr)] string bstrEngName);
        /// <summary>
        /// The result is marshaled as a VARIANT. psaArray is passed in and returned, so the callee
        /// may replace it. Priority defaults to HI_REQ and bBlocked to 1 when omitted, and run-time
        /// error text comes back in pbstrRunTimeErr.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object RunVbaProc([In, MarshalAs(UnmanagedType.BStr)] string bstrEngName, [In, MarshalAs(UnmanagedType.BStr)] string bstrVBAProj, [In, MarshalAs(UnmanagedType.BStr)] string bstrModule, [In, MarshalAs(UnmanagedType.BStr)] string bstrMethod, [In, Out] ref Array psaArray, [Optional, In, DefaultParameterValue(EnumPriorityType.HI_REQ)] EnumPriorityType emuPriority, [Optional, In, DefaultParameterValue(1)] int bBlocked, [MarshalAs(UnmanagedType.BStr)] out string pbstrRunTimeErr);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void ShowIDE(bool bVisible);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void Shutdown(EnumShutDown enuMode);
        /// <summary>
        /// Each element of the returned SAFEARRAY is a VT_RECORD unpacked into
        /// CRequestItemForLauncher, so that struct must match the native record.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void GetQueuedProcs([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(CRequestItemForLauncher))] out Array pSA_QueuedProcs);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void DeleteQueuedProc([In] int lProcId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void FindVbaProjInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrProjName, out Array ppArrayModule, out Array ppArrayProcedure);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void GetPID(out int lProcessID);
    }

    /// <summary>
    /// The coclass interface that callers create with new TallalorPicEng().
    /// </summary>
    [ComImport, CoClass(typeof(TallalorPicEngClass)), Guid("6A1A4BEB-8DB7-11D5-9948-0060B0C344A9")]
    public interface TallalorPicEng : ITallalorPicHostCmd, ITallalorPicEngEvents_Event
    {
    }

    /// <summary>
    /// Values start at 1, so default(EnumPriorityType), which is 0, is not a named member.
    /// </summary>
    [Guid("EE2EFA40-8515-11D5-824F-0010A4EA41CA")]
    public enum EnumPriorityType
    {
        LOW_REQ = 1,
        MID_REQ = 2,
        HI_REQ = 3
    }

    /// <summary>
    /// Fields sit in declared order with 4-byte packing; reordering or adding fields shifts offsets
    /// and breaks the record conversion in GetQueuedProcs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Guid("8DE093C0-5619-11D6-8300-444553544200"), ComConversionLoss]
    public struct CRequestItemForLauncher
    {
        public EnumPriorityType m_emuPriority;
        public int m_bBlocked;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_bstrVBAProj;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_bstrModule;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_bstrMethod;
        /// <summary>
        /// These pointers stay raw IntPtr values, so callers must read the native data behind them
        /// themselves.
        /// </summary>
        [ComConversionLoss]
        public IntPtr m_psaArgs;
        [ComConversionLoss]
        public IntPtr m_pRetVal;
        public int m_lRegId;
    }

    /// <summary>
    /// As with the priority enum, 0 is not a named shutdown mode.
    /// </summary>
    [Guid("884DA7A0-50C7-11D6-82F5-444553544200")]
    public enum EnumShutDown
    {
        HD_Shutdown = 1,
        SFT_Shutdown = 2,
        DLY_Shutdown = 3
    }

    /// <summary>
    /// Interface-side declaration of the same commands. Signatures and DispIds must match
    /// TallalorPicEngClass one for one.
    /// </summary>
    [ComImport, Guid("6A1A4BEB-8DB7-11D5-9948-0060B0C344A9"), TypeLibType((short)4160)]
    public interface ITallalorPicHostCmd
    {
        /// <summary>
        /// In a ComImport interface, declaration order sets each method's vtable slot, so inserting
        /// or reordering members shifts every later slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] string bstrConfigFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetHostObject([In, MarshalAs(UnmanagedType.BStr)] string bstrHostObjName, [In, MarshalAs(UnmanagedType.BStr)] string bstrEngName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object RunVbaProc([In, MarshalAs(UnmanagedType.BStr)] string bstrEngName, [In, MarshalAs(UnmanagedType.BStr)] string bstrVBAProj, [In, MarshalAs(UnmanagedType.BStr)] string bstrModule, [In, MarshalAs(UnmanagedType.BStr)] string bstrMethod, [In, Out] ref Array psaArray, [Optional, DefaultParameterValue(EnumPriorityType.HI_REQ), In] EnumPriorityType emuPriority, [Optional, DefaultParameterValue(1), In] int bBlocked, [MarshalAs(UnmanagedType.BStr)] out string pbstrRunTimeErr);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void ShowIDE(bool bVisible);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void Shutdown(EnumShutDown enuMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void GetQueuedProcs([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(CRequestItemForLauncher))] out Array pSA_QueuedProcs);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void DeleteQueuedProc([In] int lProcId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void FindVbaProjInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrProjName, out Array ppArrayModule, out Array ppArrayProcedure);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void GetPID(out int lProcessID);
    }
}
