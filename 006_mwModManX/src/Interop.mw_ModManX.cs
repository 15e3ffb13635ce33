#pragma warning disable 1591

namespace mw_ModManX
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Interface XCLSINFO
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("01B1CE06-721A-41AB-B7BA-0AFF2BD161F9")]
    public interface IXClsInfo
    {
        /// <summary>
        /// ClsID is typed object and marshaled as a VARIANT, so its value crosses as a variant
        /// rather than a fixed type; the interface pointer that comes back is wrapped as XSubModel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        XSubModel SubModels([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ClsID);
        
        /// <summary>
        /// SymType picks the symbol category and SymID is sent as a VARIANT. ClsID is optional, so
        /// a caller may leave it out and pass only the first two arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        XSymbol Symbols([System.Runtime.InteropServices.InAttribute()] TSymType SymType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SymID, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ClsID);
    }
    
    /// <summary>
    /// Interface XCorrelation
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("11FDE3AF-9D28-4853-A88E-60A8C690375F")]
    public interface IXCorrelation
    {
        /// <summary>
        /// Takes a pair of symbol indices as plain 32-bit integers and returns the matching
        /// XCorrelation wrapper; the two indices are separate arguments, so their order is part of
        /// the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        XCorrelation _Correlations([System.Runtime.InteropServices.InAttribute()] int SymIndex1, [System.Runtime.InteropServices.InAttribute()] int SymIndex2);
    }
    
    /// <summary>
    /// Interface XMODFILE
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("60CA1005-2B4A-420E-BE83-45BE52AD873C")]
    public interface IXModFile
    {
        /// <summary>
        /// Name is marshaled as a BSTR under dispatch ID 1; this interface holds no managed state,
        /// so anything kept between this call and ReadFile or WriteFile lives on the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void SetName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Takes no arguments and returns nothing; any failure reported by the COM object reaches
        /// the caller as an exception, because the signature is not marked PreserveSig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void ReadFile();
        
        /// <summary>
        /// Like ReadFile, it has no arguments or result, so success can only be seen from the
        /// absence of an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void WriteFile();
        
        /// <summary>
        /// SectName and DefValue cross as BSTRs, while KeyName is typed object and crosses as a
        /// VARIANT; the result comes back as a BSTR converted to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ReadString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SectName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object KeyName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DefValue);
        
        /// <summary>
        /// Mirrors ReadString's argument layout, with NewValue in place of the default value, and
        /// returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void WriteString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SectName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object KeyName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewValue);
        
        /// <summary>
        /// Takes only the section name as a BSTR; no key argument is involved.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void ClearSection([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SectName);
    }

    /// <summary>
    /// Written in the short attribute form; the explicit FDual and FDispatchable flags mark the
    /// interface as reachable both through its vtable and through IDispatch.
    /// </summary>
    [ComImport ()]
    [Guid ("CE0A955D-1044-4621-8677-F74B8AE398AC")]
    [TypeLibType (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IXModInfo {
        /// <summary>
        /// ObjID is sent as a VARIANT and the result is wrapped as XSubModel; the dispatch ID here
        /// is 25, not the 2 used by IXClsInfo.SubModels.
        /// </summary>
        [DispId (25)]
        [return: MarshalAs (UnmanagedType.Interface)]
        XSubModel SubModels ([In, MarshalAs (UnmanagedType.Struct)] object ObjID);
        /// <summary>
        /// Same argument shape as IXClsInfo.Symbols, with the last argument named ObjID and
        /// optional, so a two-argument call is valid.
        /// </summary>
        [DispId (26)]
        [return: MarshalAs (UnmanagedType.Interface)]
        XSymbol Symbols ([In] TSymType SymType, [In, MarshalAs (UnmanagedType.Struct)] object SymID, [In, MarshalAs (UnmanagedType.Struct), Optional] object ObjID);
        /// <summary>
        /// Only ObsIndex is required; the rest fall back to their declared defaults. For example,
        /// Observations(3) sends ObsIndex 3, SymType SYM_ANY, SymIndex -1 and ObjIndex -1, and
        /// Observations(3, TSymType.SYM_ANY, 5) changes only SymIndex to 5.
        /// </summary>
        [DispId (27)]
        [return: MarshalAs (UnmanagedType.Interface)]
        XObservation Observations ([In] int ObsIndex, [Optional, DefaultParameterValue (TSymType.SYM_ANY)] TSymType SymType, [Optional, DefaultParameterValue (-1)] int SymIndex, [Optional, DefaultParameterValue (-1)] int ObjIndex);
        /// <summary>
        /// Both symbol indices are required here, unlike IXSymbol.Correlations, which takes a
        /// single index.
        /// </summary>
        [DispId (28)]
        [return: MarshalAs (UnmanagedType.Interface)]
        XCorrelation Correlations ([In] int SymIndex1, [In] int SymIndex2);
        /// <summary>
        /// Declared with a getter only, so this interface offers no way to set the value.
        /// </summary>
        double Tsim { get; }
    }
    
    /// <summary>
    /// Interface XMODMAN
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("0318E7BB-21AC-4F0E-B0F7-EDDE4256CF2C")]
    public interface IXModMan : IXModManEvents_Event
    {
        /// <summary>
        /// IXModMan inherits IXModManEvents_Event, so a reference of this type exposes the
        /// SimOutput event next to these methods. Filename crosses as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void LoadClasses([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filename);
        
        /// <summary>
        /// Same BSTR filename marshaling as LoadClasses, under dispatch ID 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void LoadModel([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filename);
        
        /// <summary>
        /// No arguments; together with ClearClasses it is the only clearing call on this interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void ClearModel();
        
        /// <summary>
        /// Takes no arguments and returns nothing under dispatch ID 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Reset();
        
        /// <summary>
        /// Parameterless; progress reported during the call arrives through the SimOutput event on
        /// the sink, not through a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void Simulate();
        
        /// <summary>
        /// Parameterless, like Simulate; its progress is delivered through the events declared in
        /// IXModManEvents.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void Optimize();
        
        /// <summary>
        /// Both arguments are optional and default to -1. BuildModel() therefore sends Mode
        /// CALC_AUTO (-1) and Cmd CMD_AUTO (-1), while BuildModel(TCalcMode.CALC_SAFE) sends Mode 1
        /// with Cmd still -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void BuildModel([System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(TCalcMode.CALC_AUTO)] TCalcMode Mode, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(TCommand.CMD_AUTO)] TCommand Cmd);
        
        /// <summary>
        /// Filename and Buffer both cross as BSTRs, and Count is a separate plain int that is not
        /// derived from Buffer's length by this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void LoadModelFromString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filename, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Buffer, [System.Runtime.InteropServices.InAttribute()] int Count);
        
        /// <summary>
        /// Its dispatch ID is 15, so the IDs on this interface are not contiguous.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void ClearClasses();
        
        /// <summary>
        /// Dispatch ID 17; this call takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void MonteCarlo();
        
        /// <summary>
        /// Read-only property with no dispatch attributes; the returned object is used through
        /// IXModFile.
        /// </summary>
        IXModFile ModFile { get; }
        
        /// <summary>
        /// Read-only; the returned object is typed XModInfo rather than the IXModInfo interface.
        /// </summary>
        XModInfo ModInfo { get; }
    }
    
    /// <summary>
    /// Interface IXModManEvents
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("12332662-1E09-4EE4-9624-104357BEF77B")]
    public interface IXModManEvents
    {
        /// <summary>
        /// PreserveSig keeps the signature exactly as declared, with no HRESULT translation. Break
        /// is an in/out reference, so a value a handler writes is copied back to the COM caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void SimOutput([System.Runtime.InteropServices.InAttribute()] int OutIndex, [System.Runtime.InteropServices.InAttribute()] int OutType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Break);
        
        /// <summary>
        /// Takes no arguments, so a handler for this event receives nothing and can pass nothing
        /// back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void FitOutput();
        
        /// <summary>
        /// Like SimOutput but without OutType; Break again travels in both directions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void PreFitOutput([System.Runtime.InteropServices.InAttribute()] int OutIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Break);
        
        /// <summary>
        /// Status is a byte passed by reference in both directions, so a handler can read it and
        /// overwrite it for the COM caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void FitControl([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte Status);
        
        /// <summary>
        /// Nsim arrives as a plain int next to OutIndex, and Break is returned to the caller the
        /// same way as in SimOutput.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void McsOutput([System.Runtime.InteropServices.InAttribute()] int OutIndex, [System.Runtime.InteropServices.InAttribute()] int Nsim, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Break);
    }
    
    /// <summary>
    /// Delegate IXModManEvents_SimOutputEventHandler
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IXModManEvents_SimOutputEventHandler([System.Runtime.InteropServices.InAttribute()] int OutIndex, [System.Runtime.InteropServices.InAttribute()] int OutType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Break);
    
    /// <summary>
    /// Delegate IXModManEvents_FitOutputEventHandler
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IXModManEvents_FitOutputEventHandler();
    
    /// <summary>
    /// Delegate IXModManEvents_PreFitOutputEventHandler
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IXModManEvents_PreFitOutputEventHandler([System.Runtime.InteropServices.InAttribute()] int OutIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Break);
    
    /// <summary>
    /// Delegate IXModManEvents_FitControlEventHandler
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IXModManEvents_FitControlEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte Status);
    
    /// <summary>
    /// Delegate IXModManEvents_McsOutputEventHandler
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IXModManEvents_McsOutputEventHandler([System.Runtime.InteropServices.InAttribute()] int OutIndex, [System.Runtime.InteropServices.InAttribute()] int Nsim, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Break);
    
    /// <summary>
    /// Interface IXModManEvents_Event: the events as .NET events.
    /// </summary>
    public interface IXModManEvents_Event
    {
        /// <summary>
        /// Only SimOutput is declared as an event here, even though the provider below has add_ and
        /// remove_ methods for all five callbacks.
        /// </summary>
        event IXModManEvents_SimOutputEventHandler SimOutput;
    }
    
    /// <summary>
    /// sinkhelper class for events in Interface IXModManEvents.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IXModManEvents_SinkHelper : IXModManEvents
    {
        /// <summary>
        /// Event delegate for SimOutput method. 
        /// </summary>
        public IXModManEvents_SimOutputEventHandler m_SimOutputDelegate;

        /// <summary>
        /// Invoke method for SimOutput event. 
        /// </summary>
        public void SimOutput(int a, int b, ref bool c)
        {
            // Each sink has at most one of its five delegate fields set by the provider, so calls
            // for the other events land here with a null delegate and simply return, leaving the
            // ref argument unchanged.
            if ((this.m_SimOutputDelegate != null))
            {
                // Passing c by reference lets a handler's change to Break flow back through this
                // method to the COM caller.
                this.m_SimOutputDelegate(a, b, ref c);
                return;
            }
            return;
        }
        
        /// <summary>
        /// Event delegate for FitOutput method. 
        /// </summary>
        public IXModManEvents_FitOutputEventHandler m_FitOutputDelegate;

        /// <summary>
        /// Invoke method for FitOutput event. 
        /// </summary>
        public void FitOutput()
        {
            // Same null-guarded forwarding as SimOutput; a sink advised for another event ignores
            // this call.
            if ((this.m_FitOutputDelegate != null))
            {
                // No arguments to forward, so the handler's only effect is whatever it does
                // itself.
                this.m_FitOutputDelegate();
                return;
            }
            return;
        }
        
        /// <summary>
        /// Event delegate for PreFitOutput method. 
        /// </summary>
        public IXModManEvents_PreFitOutputEventHandler m_PreFitOutputDelegate;

        /// <summary>
        /// Invoke method for PreFitOutput event. 
        /// </summary>
        public void PreFitOutput(int a, ref bool b)
        {
            // Returns without touching b when no PreFitOutput handler is stored on this sink.
            if ((this.m_PreFitOutputDelegate != null))
            {
                // b is forwarded by reference, so the handler's value reaches the caller.
                this.m_PreFitOutputDelegate(a, ref b);
                return;
            }
            return;
        }
        
        /// <summary>
        /// Event delegate for FitControl method. 
        /// </summary>
        public IXModManEvents_FitControlEventHandler m_FitControlDelegate;

        /// <summary>
        /// Invoke method for FitControl event. 
        /// </summary>
        public void FitControl(ref byte a)
        {
            // A sink without a FitControl handler leaves the Status byte as the caller passed it.
            if ((this.m_FitControlDelegate != null))
            {
                // a is forwarded by reference, so a byte written by the handler is what the COM
                // caller sees.
                this.m_FitControlDelegate(ref a);
                return;
            }
            return;
        }
        
        /// <summary>
        /// Event delegate for McsOutput method. 
        /// </summary>
        public IXModManEvents_McsOutputEventHandler m_McsOutputDelegate;

        /// <summary>
        /// Invoke method for McsOutput event. 
        /// </summary>
        public void McsOutput(int a, int b, ref bool c)
        {
            // Same pattern as SimOutput: no stored McsOutput delegate means an immediate return.
            if ((this.m_McsOutputDelegate != null))
            {
                // c is forwarded by reference so the handler can write Break back to the caller.
                this.m_McsOutputDelegate(a, b, ref c);
                return;
            }
            return;
        }
        
        /// <summary>
        /// The Cookie value for the connection point on which this sinkhelper was advised.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Constructor for IXModManEvents_SinkHelper.
        /// </summary>
        internal IXModManEvents_SinkHelper()
        {
            // The cookie stays 0 until Advise in an add_ method supplies the real value; the
            // constructor is internal, so sinks are created only inside this assembly.
            this.m_dwCookie = 0;
            // All five delegates start null, and the add_ method that creates the sink then sets
            // exactly one of them.
            m_SimOutputDelegate = null;
            m_FitOutputDelegate = null;
            m_PreFitOutputDelegate = null;
            m_FitControlDelegate = null;
            m_McsOutputDelegate = null;
        }
    }
    
    /// <summary>
    /// Event prover for exposing a typed event to the user.
    /// </summary>
    internal sealed class IXModManEvents_EventProvider : System.IDisposable
    {
        /// <summary>
        /// A reference to the IConnectionPointContainer.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// A list of event sink helpers each one wrapped a delegate for manageability.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// A reference to the IConnectionPoint.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// A private method to initialize.
        /// </summary>
        private void Init()
        {
            // Filled by FindConnectionPoint through its out argument.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // These 16 bytes form the interface ID passed to FindConnectionPoint; changing any
            // byte makes the lookup ask the container for a different outgoing interface.
            System.Guid gGUID = new System.Guid(new byte[] {
                    98,
                    38,
                    51,
                    18,
                    9,
                    30,
                    228,
                    78,
                    150,
                    36,
                    16,
                    67,
                    87,
                    190,
                    247,
                    123});
            {
                // A failing HRESULT surfaces as an exception before m_ConnectionPoint is assigned,
                // so the field stays null and the next add_ call runs Init again.
                this.m_ConnectionPointContainer.FindConnectionPoint(ref gGUID, out pCP);
            }
            // Setting this field is what marks the provider as initialised; every add_ method
            // tests it for null before calling Init.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            // A fresh list is created on every Init. Init only runs while m_ConnectionPoint is
            // null, and remove_ and Dispose null both fields together, so the list and the
            // connection point always exist or vanish as a pair.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
            return;
        }
        
        /// <summary>
        /// Apply an event delegate to implement ISimOutputEventSource.
        /// </summary>
        public void add_SimOutput(IXModManEvents_SimOutputEventHandler callback)
        {
            // Locks on the provider itself, so every add_, remove_ and Dispose call is serialised
            // and the list and connection point are never changed concurrently.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The connection point is looked up lazily, on the first handler added or the
                // first one after the last was removed.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // A new sink is created for each handler. Adding the same delegate twice gives two
                // sinks with two cookies, so the COM side calls it twice per event.
                IXModManEvents_SinkHelper oSink = ((IXModManEvents_SinkHelper)(new IXModManEvents_SinkHelper()));
                int dwCookie = 0;
                // The sink is advised before its delegate is set. If Advise throws, the sink is
                // never added to the list, and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(((object)(oSink)), out dwCookie);
                // The cookie is stored on the sink because remove_SimOutput and Dispose need it to
                // unadvise exactly this connection.
                oSink.m_dwCookie = dwCookie;
                oSink.m_SimOutputDelegate = callback;
                // The list keeps the sink reachable from managed code for as long as it stays
                // advised.
                this.m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Remove an event delegate to implement ISimOutputEventSource.
        /// </summary>
        public void remove_SimOutput(IXModManEvents_SimOutputEventHandler callback)
        {
            // Uses the same lock as the add_ methods, so a removal cannot overlap an add or a
            // Dispose.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null when no handler was ever added or after the last one was
                // removed; in that case removal does nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // count is read once and not refreshed after RemoveAt, which is safe because
                    // the loop breaks straight after any removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IXModManEvents_SinkHelper oSink = ((IXModManEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only sinks carrying a SimOutput delegate are candidates, and Equals
                            // matches delegates with the same target and method. A handler added
                            // twice needs two remove calls, because each call removes only the
                            // first match.
                            if (((oSink.m_SimOutputDelegate != null) 
                                        && (oSink.m_SimOutputDelegate.Equals(((object)(callback))) != false)))
                            {
                                // The sink leaves the list before Unadvise runs, so it is gone
                                // from the list even if Unadvise throws.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // count is the size before removal. With two sinks, count is 2,
                                // one is removed and the connection point is kept; with one sink,
                                // count is 1 and the else branch releases everything.
                                if ((1 < count))
                                {
                                    break;
                                }
                                else
                                {
                                    // Releases the wrapper's reference to the connection point
                                    // once no sinks remain.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(this.m_ConnectionPoint)));
                                    // Nulling both fields returns the provider to its initial
                                    // state, so a later add_ call runs Init again and finds a new
                                    // connection point.
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            // Reached only when the current sink did not match; a callback that
                            // matches none leaves the list and the connection unchanged.
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Apply an event delegate to implement IFitOutputEventSource.
        /// </summary>
        public void add_FitOutput(IXModManEvents_FitOutputEventHandler callback)
        {
            // Same locking and lazy Init as add_SimOutput; any of the five add_ methods can be the
            // one that creates the shared connection point.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // All five event types share one list and one connection point, but each handler
                // still gets its own sink and cookie.
                IXModManEvents_SinkHelper oSink = ((IXModManEvents_SinkHelper)(new IXModManEvents_SinkHelper()));
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(((object)(oSink)), out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // Only m_FitOutputDelegate is set, so this sink ignores the other four callbacks.
                oSink.m_FitOutputDelegate = callback;
                this.m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Remove an event delegate to implement IFitOutputEventSource.
        /// </summary>
        public void remove_FitOutput(IXModManEvents_FitOutputEventHandler callback)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Skips the scan when the list is null, as in remove_SimOutput.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IXModManEvents_SinkHelper oSink = ((IXModManEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matches only on the FitOutput field, so removing a FitOutput handler
                            // never touches sinks created for other events.
                            if (((oSink.m_FitOutputDelegate != null) 
                                        && (oSink.m_FitOutputDelegate.Equals(((object)(callback))) != false)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // count includes sinks of every event type, so the connection
                                // point is released only when this was the last sink of any kind.
                                if ((1 < count))
                                {
                                    break;
                                }
                                else
                                {
                                    // Same release-and-reset as remove_SimOutput; the next add_ of
                                    // any event type re-runs Init.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(this.m_ConnectionPoint)));
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Apply an event delegate to implement IPreFitOutputEventSource.
        /// </summary>
        public void add_PreFitOutput(IXModManEvents_PreFitOutputEventHandler callback)
        {
            // Locked add with lazy Init, identical in shape to the other add_ methods.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IXModManEvents_SinkHelper oSink = ((IXModManEvents_SinkHelper)(new IXModManEvents_SinkHelper()));
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(((object)(oSink)), out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // The sink carries only the PreFitOutput delegate.
                oSink.m_PreFitOutputDelegate = callback;
                this.m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Remove an event delegate to implement IPreFitOutputEventSource.
        /// </summary>
        public void remove_PreFitOutput(IXModManEvents_PreFitOutputEventHandler callback)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No sinks, and so nothing to remove, while the list is null.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IXModManEvents_SinkHelper oSink = ((IXModManEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Compares against the PreFitOutput field only; a null field on sinks
                            // for other events fails the first test.
                            if (((oSink.m_PreFitOutputDelegate != null) 
                                        && (oSink.m_PreFitOutputDelegate.Equals(((object)(callback))) != false)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // With three sinks of mixed kinds, count is 3 and removing one
                                // keeps the connection point open for the remaining two.
                                if ((1 < count))
                                {
                                    break;
                                }
                                else
                                {
                                    // Reached only when this provider held exactly one sink before
                                    // the removal.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(this.m_ConnectionPoint)));
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Apply an event delegate to implement IFitControlEventSource.
        /// </summary>
        public void add_FitControl(IXModManEvents_FitControlEventHandler callback)
        {
            // Serialised with every other add_, remove_ and Dispose through the same monitor.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IXModManEvents_SinkHelper oSink = ((IXModManEvents_SinkHelper)(new IXModManEvents_SinkHelper()));
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(((object)(oSink)), out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // Only the FitControl delegate is set on this sink.
                oSink.m_FitControlDelegate = callback;
                this.m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Remove an event delegate to implement IFitControlEventSource.
        /// </summary>
        public void remove_FitControl(IXModManEvents_FitControlEventHandler callback)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The snapshot of the list size drives both the loop bound and the last-sink
                    // test.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IXModManEvents_SinkHelper oSink = ((IXModManEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate equality is used, so a different delegate instance with the
                            // same target and method also matches.
                            if (((oSink.m_FitControlDelegate != null) 
                                        && (oSink.m_FitControlDelegate.Equals(((object)(callback))) != false)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                else
                                {
                                    // Releases the connection point once the last sink of any type
                                    // is gone.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(this.m_ConnectionPoint)));
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Apply an event delegate to implement IMcsOutputEventSource.
        /// </summary>
        public void add_McsOutput(IXModManEvents_McsOutputEventHandler callback)
        {
            // Same lazy initialisation and sink creation as the other add_ methods.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IXModManEvents_SinkHelper oSink = ((IXModManEvents_SinkHelper)(new IXModManEvents_SinkHelper()));
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(((object)(oSink)), out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // Sets only the McsOutput delegate on the new sink.
                oSink.m_McsOutputDelegate = callback;
                this.m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Remove an event delegate to implement IMcsOutputEventSource.
        /// </summary>
        public void remove_McsOutput(IXModManEvents_McsOutputEventHandler callback)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means there is nothing to scan.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IXModManEvents_SinkHelper oSink = ((IXModManEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only sinks holding an McsOutput delegate can match.
                            if (((oSink.m_McsOutputDelegate != null) 
                                        && (oSink.m_McsOutputDelegate.Equals(((object)(callback))) != false)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                else
                                {
                                    // Clears the shared state when the removed sink was the only
                                    // one left.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(this.m_ConnectionPoint)));
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// The constructor. 
        /// </summary>
        public IXModManEvents_EventProvider(object RCWObject)
        {
            // The cast throws InvalidCastException here if RCWObject does not support
            // IConnectionPointContainer. The connection point itself is not looked up until the
            // first add_ call.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(RCWObject));
        }
        
        /// <summary>
        /// Implements System.IDisposable: unadvises every sink still in the list and releases
        /// the connection point.
        /// </summary>
        public void Dispose()
        {
            // Takes the same lock as add_ and remove_, so it cannot run halfway through one of
            // them.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means nothing is advised, either because no handler was
                // added or because all were removed, so there is nothing to clean up.
                if ((this.m_ConnectionPoint != null))
                {
                    // Every remaining sink, whatever its event type, is unadvised using its stored
                    // cookie.
                    foreach (IXModManEvents_SinkHelper oSink in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                    }
                    // After all sinks are unadvised, the connection point reference is released
                    // and both fields are nulled, matching the state the remove_ methods leave
                    // after the last removal.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(this.m_ConnectionPoint)));
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            System.GC.SuppressFinalize(this);
            return;
        }
    }
    
    /// <summary>
    /// Interface XOBSERVATION
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("6DAB218D-F1F1-4C79-BC59-21BDA52FBB57")]
    public interface IXObservation
    {
        /// <summary>
        /// The same optional defaults as IXModInfo.Observations apply: _Observations(0) sends
        /// SymType SYM_ANY, SymIndex -1 and ObjIndex -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        XObservation _Observations([System.Runtime.InteropServices.InAttribute()] int ObsIndex, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(TSymType.SYM_ANY)] TSymType SymType, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int SymIndex, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int ObjIndex);
    }
    
    /// <summary>
    /// Interface XSUBMODEL
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("446FCF11-B8EE-496E-ADBE-E126DF53B401")]
    public interface IXSubModel
    {
        /// <summary>
        /// ObjID is sent as a VARIANT, and the result is wrapped as XSubModel under dispatch ID 23.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        XSubModel _SubModels([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ObjID);
        
        /// <summary>
        /// Takes only SymType and SymID; unlike the IXClsInfo and IXModInfo versions, there is no
        /// third identifier argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        XSymbol Symbols([System.Runtime.InteropServices.InAttribute()] TSymType SymType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SymID);
    }
    
    /// <summary>
    /// Interface XSYMBOL
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("2CF2296B-AB30-4524-A9C0-C9BE5761D6D4")]
    public interface IXSymbol
    {
        /// <summary>
        /// All three arguments are required here, including ObjID, which is optional on
        /// IXModInfo.Symbols.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        XSymbol _Symbols([System.Runtime.InteropServices.InAttribute()] TSymType SymType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SymID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ObjID);
        
        /// <summary>
        /// Takes a single observation index with no symbol or object filters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        XObservation Observations([System.Runtime.InteropServices.InAttribute()] int ObsIndex);
        
        /// <summary>
        /// Takes one symbol index, where IXModInfo.Correlations takes a pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        XCorrelation Correlations([System.Runtime.InteropServices.InAttribute()] int SymIndex);
        
        /// <summary>
        /// PropIndex is a TPropValue enum value, and the result is a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        double PropValue([System.Runtime.InteropServices.InAttribute()] TPropValue PropIndex);
        
        /// <summary>
        /// Readable and writable; writes go to the COM object through the wrapper.
        /// </summary>
        double Value { get; set; }
        
        /// <summary>
        /// Read and written as a byte, so values are limited to 0 through 255.
        /// </summary>
        byte State { get; set; }
    }
    
    /// <summary>
    /// Enumeration TAUXDIM
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5A4BEC7C-A819-4129-882A-E80729B9FD7C")]
    public enum TAuxDim
    {
        /// <summary>
        /// Explicit values 3 and 4; code using these members gets exactly those numbers.
        /// </summary>
        MAX_ELS = 3,
        MAX_POL = 4,
    }
    
    /// <summary>
    /// Enumeration TCALCMODE
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E13421C9-CE2A-4E2F-B35F-0FBE5113663E")]
    public enum TCalcMode
    {
        /// <summary>
        /// CALC_AUTO is -1, the value BuildModel sends when Mode is omitted.
        /// </summary>
        CALC_AUTO = -1,
        CALC_FAST = 0,
        CALC_SAFE = 1,
        CALC_TRACE = 2,
        /// <summary>
        /// cmSimulation and mcSimult both equal 0, as CALC_FAST does, so the three names are the
        /// same value. Enum.ToString on 0 may return any of them, and a switch cannot list two of
        /// these names as separate case labels.
        /// </summary>
        cmSimulation = 0,
        mcSimult = 0,
    }
    
    /// <summary>
    /// Enumeration TCOMMAND
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C5A2C90F-D77C-435B-9357-80AC7DAAEC65")]
    public enum TCommand
    {
        /// <summary>
        /// CMD_AUTO is -1, the value BuildModel sends when Cmd is omitted.
        /// </summary>
        CMD_AUTO = -1,
        CMD_SIMULATE = 0,
        CMD_OPTIMIZE = 1,
        CMD_MCS = 2,
        /// <summary>
        /// cmdNone takes the next value, 3, after CMD_MCS at 2.
        /// </summary>
        cmdNone = 3,
    }

    /// <summary>
    /// No explicit values are given, so PEAK_NONE is 0, PEAK_APPROX is 1 and PEAK_EXACT is 2, and a
    /// default-initialised field of this type reads as PEAK_NONE.
    /// </summary>
    [Guid ("78D6D255-EA1C-45D1-8EB5-E24A45EAD28F")]
    public enum TDetectPeak {
        PEAK_NONE,
        PEAK_APPROX,
        PEAK_EXACT,
    }
}
#pragma warning restore 1591
