/*
 * Declares managed views of a COM dosing engine and connects the engine's outgoing events to .NET
 * delegates. A subscriber to an IXDosManEvents_Event event goes through
 * IXDosManEvents_EventProvider. On the first subscription it asks the wrapped connection-point
 * container for a connection point. It then advises one new IXDosManEvents_SinkHelper per handler
 * and keeps that helper, with its cookie, in a list. When the engine raises SimOutput, DatOutput
 * or DosOutput, each advised sink receives the call and forwards it only to the one delegate it
 * holds. Removing the last sink, or disposing the provider, releases the connection point, so the
 * next subscription connects afresh.
 */
namespace renneRen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden hides the type from type-library browsers. ClassInterface None gives COM no class
    /// interface, so the engine can reach this object only through IXDosManEvents, and its calls
    /// arrive by DispId.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IXDosManEvents_SinkHelper : IXDosManEvents
    {
        /// <summary>
        /// The provider sets just one of these three delegates on each helper it creates, and the
        /// constructor nulls the others. A sink made for one event therefore ignores calls for the
        /// other two.
        /// </summary>
        public IXDosManEvents_SimOutputEventHandler m_SimOutputDelegate;
        public IXDosManEvents_DatOutputEventHandler m_DatOutputDelegate;
        public IXDosManEvents_DosOutputEventHandler m_DosOutputDelegate;
        /// <summary>
        /// Cookie returned by Advise for this sink. The provider passes it to Unadvise to detach
        /// exactly this sink. It stays 0 until Advise succeeds.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The engine calls this on every advised sink. The null check drops the call when this
        /// sink holds a different event's delegate, or when the call lands between Advise and the
        /// delegate being assigned.
        /// </summary>
        public void SimOutput(int index, double tabs, double conc)
        {
            if (this.m_SimOutputDelegate != null)
            {
                this.m_SimOutputDelegate(index, tabs, conc);
            }
        }

        /// <summary>
        /// Same forwarding as SimOutput. The drug vector and state go to the handler as received.
        /// </summary>
        public void DatOutput(int index, int count, XDrugVector drugVector, TXDatState state)
        {
            if (this.m_DatOutputDelegate != null)
            {
                this.m_DatOutputDelegate(index, count, drugVector, state);
            }
        }

        /// <summary>
        /// Cancel is passed by reference. A handler that sets it to true sends that value back to
        /// the engine through the in/out Break parameter. With no delegate, the value goes back
        /// unchanged.
        /// </summary>
        public void DosOutput(int index, ref bool cancel)
        {
            if (this.m_DosOutputDelegate != null)
            {
                this.m_DosOutputDelegate(index, ref cancel);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers. The explicit zero and nulls
        /// match a fresh, unadvised sink.
        /// </summary>
        internal IXDosManEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SimOutputDelegate = null;
            this.m_DatOutputDelegate = null;
            this.m_DosOutputDelegate = null;
        }
    }

    /// <summary>
    /// Implements the three events over one shared connection point. Init creates the connection
    /// point and the sink list together, and the removes and Dispose null them together. Both are
    /// null before the first add, after the last remove and after Dispose.
    /// </summary>
    internal sealed class IXDosManEvents_EventProvider : IXDosManEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and kept for the provider's lifetime. Only Init uses it, so
        /// reconnecting after a release reuses the same container.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Every helper currently advised, in add order. Removal scans it linearly from the front.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected. Each add method checks this field to decide whether Init must
        /// run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        public void add_SimOutput(IXDosManEvents_SimOutputEventHandler handler)
        {
            // Locking on the provider makes adds, removes and Dispose run one at a time, so the
            // list and the connection point always change together.
            lock (this)
            {
                // Connects lazily on the first add, or on the first add after the connection point
                // was released.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Each handler gets its own sink and its own Advise. With three SimOutput handlers
                // the engine holds three sinks, and each event arrives three times, once per sink.
                IXDosManEvents_SinkHelper pUnkSink = new IXDosManEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise runs before the helper is stored. If it throws, the list is unchanged and
                // the handler is not attached.
                this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                pUnkSink.m_dwCookie = pdwCookie;
                pUnkSink.m_SimOutputDelegate = handler;
                // Adding the same handler twice stores two helpers with different cookies. The
                // handler then runs twice per event until it is removed twice.
                this.m_aEventSinkHelpers.Add(pUnkSink);
            }
        }

        public void remove_SimOutput(IXDosManEvents_SimOutputEventHandler handler)
        {
            // A remove before any add, or after Dispose, finds a null list and does nothing.
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is read before removal. It bounds the scan and also tells whether
                    // the removed sink was the only one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            IXDosManEvents_SinkHelper helper = (IXDosManEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Removes only the first helper whose SimOutput delegate equals the
                            // handler. Delegate equality compares target, method and invocation
                            // list, so a new delegate over the same method and object still
                            // matches. An unknown handler leaves everything unchanged.
                            if ((helper.m_SimOutputDelegate != null) && helper.m_SimOutputDelegate.Equals(handler))
                            {
                                // The helper leaves the list before Unadvise runs, so if Unadvise
                                // throws, the sink is already gone from the list.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // With count 3, removal leaves 2 and the connection stays. With
                                // count 1 the list is now empty, so the connection point is
                                // released and both fields are nulled, and the next add runs Init
                                // again.
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as add_SimOutput, but the new sink carries only the DatOutput delegate.
        /// </summary>
        public void add_DatOutput(IXDosManEvents_DatOutputEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IXDosManEvents_SinkHelper pUnkSink = new IXDosManEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                pUnkSink.m_dwCookie = pdwCookie;
                pUnkSink.m_DatOutputDelegate = handler;
                this.m_aEventSinkHelpers.Add(pUnkSink);
            }
        }

        /// <summary>
        /// Same scan as remove_SimOutput, matching on the DatOutput delegate. Sinks holding other
        /// delegates are never matched here.
        /// </summary>
        public void remove_DatOutput(IXDosManEvents_DatOutputEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            IXDosManEvents_SinkHelper helper = (IXDosManEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_DatOutputDelegate != null) && helper.m_DatOutputDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern again; the new sink carries only the DosOutput delegate.
        /// </summary>
        public void add_DosOutput(IXDosManEvents_DosOutputEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IXDosManEvents_SinkHelper pUnkSink = new IXDosManEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                pUnkSink.m_dwCookie = pdwCookie;
                pUnkSink.m_DosOutputDelegate = handler;
                this.m_aEventSinkHelpers.Add(pUnkSink);
            }
        }

        /// <summary>
        /// Same scan, matching on the DosOutput delegate. The last removal across all three events
        /// releases the shared connection point.
        /// </summary>
        public void remove_DosOutput(IXDosManEvents_DosOutputEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            IXDosManEvents_SinkHelper helper = (IXDosManEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_DosOutputDelegate != null) && helper.m_DosOutputDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only from the add methods, under the lock, when no connection point is held.
        /// Guid(byte[]) requires exactly 16 bytes.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint poCP = null;
            Guid riid = new Guid(new byte[] { 0xcf, 0x89, 0x74, 0x55, 0xf1, 0x94, 0x15, 0x42, 150, 0x45, 0xf7, 0xa2, 0x84, 0xbc, 0x92, 0xdf });
            // If the container has no point for this id, the call throws. The connection point
            // then stays null and no list is created, so that add fails and a later add retries
            // Init.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out poCP);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) poCP;
            // A fresh empty list for each connection. Any earlier list was nulled when the
            // previous connection was released.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The cast queries the container for IConnectionPointContainer and throws
        /// InvalidCastException if it does not support it. Nothing connects until the first add.
        /// </summary>
        public IXDosManEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
        }

        /// <summary>
        /// This unadvises every sink still in the list and releases the connection point.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // When nothing is connected, Dispose leaves state as it is. Because the container
                // is kept, a later add can still connect again.
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IXDosManEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs whether or not anything was connected.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Explicit implementations, so the events are reachable only through an
        /// IXDosManEvents_Event reference. Each accessor forwards to the matching add or remove
        /// method.
        /// </summary>
        event IXDosManEvents_SimOutputEventHandler IXDosManEvents_Event.SimOutput { add { add_SimOutput(value); } remove { remove_SimOutput(value); } }
        event IXDosManEvents_DatOutputEventHandler IXDosManEvents_Event.DatOutput { add { add_DatOutput(value); } remove { remove_DatOutput(value); } }
        event IXDosManEvents_DosOutputEventHandler IXDosManEvents_Event.DosOutput { add { add_DosOutput(value); } remove { remove_DosOutput(value); } }
    }

    /// <summary>
    /// Dispatch-only event interface. The engine invokes members by DispId 1, 2 and 3, so those ids
    /// must stay as they are for calls to reach SimOutput, DatOutput and DosOutput.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("557489CF-94F1-4215-9645-F7A284BC92DF")]
    public interface IXDosManEvents
    {
        [DispId(1), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  SimOutput([In] int i,  [In] double Tabs,  [In] double Conc);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        void  DatOutput([In] int i,  [In] int n,  [In, MarshalAs(UnmanagedType.Interface)] XDrugVector DrugVector,  [In] TXDatState State);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void  DosOutput([In] int i, [In, Out] ref bool Break);
    }

    /// <summary>
    /// A managed-only event surface over the COM events, hidden from COM by ComVisible false.
    /// </summary>
    [ComVisible(false)]
    public interface IXDosManEvents_Event
    {
        event IXDosManEvents_SimOutputEventHandler SimOutput;
        event IXDosManEvents_DatOutputEventHandler DatOutput;
        event IXDosManEvents_DosOutputEventHandler DosOutput;
    }

    /// <summary>
    /// Empty interfaces. This code only passes values of these types through, such as the drug
    /// vector in DatOutput and the results of the Parm methods.
    /// </summary>
    public interface XDrugVector { }
    public interface XParameter { }
    public interface IXFitInfo { }

    /// <summary>
    /// Dual interface. Reset and CalcParms carry explicit DispIds; NormParm returns the IXDrugParm
    /// view.
    /// </summary>
    [ComImport, Guid("DB07C019-CBC9-469D-9E82-84A9000FCF7D"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IXDrug
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void  CalcParms();
        IXDrugParm NormParm { get; }
    }

    public interface IXDrugParm
    {
        byte Ncomp { get; set; }
        double CLm { get; set; }
        double CLr { get; set; }
        double V1 { get; set; }
        double fd { get; set; }
        double CL12 { get; set; }
        double V2 { get; set; }
        double CL13 { get; set; }
        double V3 { get; set; }
        double Vmax { get; set; }
        double Km { get; set; }
        double F { get; set; }
        double ka { get; set; }
    }

    /// <summary>
    /// The index comes from TXConsParmIndex, whose valid values run 0 to 7.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("2FBA0E4D-96DD-4806-8587-B4554AA44FD8")]
    public interface IXDrugConsParm
    {
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_Parm([In] TXConsParmIndex ParmIndex);
    }

    [ComImport, Guid("DD379579-2D59-48C4-A3F3-1DCD30CE26D8"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IXDrugParmInfo
    {
        /// <summary>
        /// The index comes from TXParmIndex, whose valid values run 0 to 19. The result is returned
        /// as an XParameter interface.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        XParameter Parm([In] TXParmIndex ParmIndex);
    }

    [ComImport, Guid("3EEF8226-B135-4D72-9568-07D625F9F3D4"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IXNEPharmInfo
    {
        /// <summary>
        /// The index comes from TXNEParmIndex, whose valid values run 0 to 14.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        XParameter Parm([In] TXNEParmIndex ParmIndex);
    }

    /// <summary>
    /// Patient inputs, plus derived values CrCor, Bsa, Bmi, Lbm and Pcr, which are read-only here.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("B4531E2F-E0D3-4EEB-B165-AA948C98301B")]
    public interface IXPatient
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  Reset();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  CalcParms();
        double Bw { get; set; }
        double Bh { get; set; }
        double Age { get; set; }
        TXSex Sex { get; set; }
        TXRace Race { get; set; }
        TXRFunc RFunc { get; set; }
        double Ccr { get; set; }
        double Ccr0 { get; set; }
        double dt { get; set; }
        double LF { get; set; }
        double VF { get; set; }
        double CLcr { get; set; }
        double CrCor { get; }
        double Bsa { get; }
        double Bmi { get; }
        double Lbm { get; }
        double Pcr { get; }
    }

    [ComImport, Guid("A3C23E25-9491-49E9-A65D-88559E7B5D15"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IXSettings
    {
        /// <summary>
        /// The get and set methods share DispId 0x11 and so form one indexed TimeUnits property on
        /// the dispatch side. DoseCombi pairs the same way at 0x12.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_TimeUnits([In] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        void  set_TimeUnits([In] int Index,  [In] double Value);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_DoseCombi([In] int Index);
        
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  set_DoseCombi([In] int Index,  [In] double Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void  ClearDoseUnits();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  ClearTimeUnits();
        void  set_DoseUnits(int Index, double Value);
        IXTargets Targets { get; }
        double pSSdos { get; set; }
        double Tpeak { get; set; }
        double Ttrough { get; set; }
        TXDLTarget DLTarget { get; set; }
        TXDMTarget DMTarget { get; set; }
    }

    public interface IXTargets
    {
        double Cmin { get; set; }
        double Cmax { get; set; }
        double Cav { get; set; }
    }

    /// <summary>
    /// Root engine interface. Its Patient, Drug, Settings, Dosage and Database properties reach the
    /// other interfaces in this namespace. Save and Load pass the file name as a BSTR.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("967E3FB5-FDE3-40CD-BF40-D00ECD950B3E")]
    public interface IXDosMan
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void  Reset();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  CalcParms();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double  NormCLcr();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  Save([MarshalAs(UnmanagedType.BStr), In] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void  Load([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        IXPatient Patient { get; }
        IXDrug Drug { get; }
        IXSettings Settings { get; }
        IXDosage Dosage { get; }
        IXDatabase Database { get; }
    }

    /// <summary>
    /// new XDosMan() creates the managed dosing-engine stand-in named by CoClass.
    /// </summary>
    [ComImport, Guid("967E3FB5-FDE3-40CD-BF40-D00ECD950B3E"), CoClass(typeof(XDosManClass))]
    public interface XDosMan : IXDosMan { }

    /// <summary>
    /// GetID takes a string plus a TXQueryOption and returns an int. SaveList and EnumList take the
    /// same option values.
    /// </summary>
    [ComImport, Guid("F5BF1488-517C-411F-B883-0E795212838F"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IXDatabase
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  Fetch();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  SaveList([In] TXQueryOption Option);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  EnumList([In] TXQueryOption Option);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int  GetID([In, MarshalAs(UnmanagedType.BStr)] string Str,  [In] TXQueryOption Option);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void  Extract();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        void  Load();
        IXUnitInfo UnitInfo { get; }
    }

    public interface IXUnitInfo
    {
        string DoseUnit { get; }
        string ConcUnit { get; }
    }

    /// <summary>
    /// Most methods take a TXRegType that selects which regimen to work on. CopyReg copies from Src
    /// to Dst. Calls dispatch by DispId, not by declaration order.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("8526F3BA-F902-4B4A-9FD5-AFEDC0E58A57")]
    public interface IXDosage
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        XRegimen Regimen([In] TXRegType RegType);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  Simulate([In] TXRegType RegType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void  Generate([In] TXRegType RegType,  [In] TXGenType GenType);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double Conc([In] TXRegType RegType, [In] double Tabs);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  CalcDos([In] bool Reset);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  CalcPracDos([In] TXRegType RegType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void  CalcProf([In] TXRegType RegType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void  CalcNumDos([In] TXRegType RegType);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  CopyReg([In] TXRegType Src,  [In] TXRegType Dst);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        bool  TestReg([In] TXRegType RegType,  [In] double PercOverCmax,  [In] double PercUnderCmin);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void  CalcUnits();
    }

    /// <summary>
    /// Adds no members, so a value typed XRegimen exposes exactly the IXRegimen properties.
    /// </summary>
    public interface XRegimen : IXRegimen { }

    public interface IXRegimen
    {
        string Name { get; }
        double Dl { get; set; }
        double Dm { get; set; }
        double Tint { get; set; }
        double Tinf { get; set; }
        int Ndos { get; set; }
        TXRoaType Roa { get; set; }
        bool NoCalc { get; set; }
    }

    public interface IXProfile
    {
        string Name { get; }
        double Cmin { get; }
        double Cmax { get; }
        double pSS { get; }
    }

    /// <summary>
    /// CPAR_COUNT is one past the last index, 7. A loop from CPAR_CL while below CPAR_COUNT visits
    /// all eight parameters.
    /// </summary>
    [Guid("A93CA9B1-D6C1-4214-AA88-E3B6007BCCBD")]
    public enum TXConsParmIndex
    {
        CPAR_COUNT = 8,
        CPAR_CL = 0,
        CPAR_fe = 4,
        CPAR_th1 = 5,
        CPAR_th2 = 6,
        CPAR_th3 = 7,
        CPAR_V = 1,
        CPAR_Vb = 2,
        CPAR_Vss = 3
    }

    [Guid("445BC9FA-A5BD-435C-86EB-A386109695F2")]
    public enum TXDLPract
    {
        DL_PRACT_OPT = 1,
        DL_PRACT_SAFE = 0
    }

    [Guid("EA715EA3-12BD-47FF-86E6-BC5D5DCB4EFE")]
    public enum TXDLTarget
    {
        DL_TARGET_AUTO = 0,
        DL_TARGET_MAX = 1,
        DL_TARGET_MIN = 2,
        /// <summary>
        /// dlPeak shares 1 with DL_TARGET_MAX. ToString on 1 may return either name, and a switch
        /// cannot list both as separate case labels.
        /// </summary>
        dlPeak = 1
    }

    [Guid("35123904-9734-4836-9C3A-68E51E9B1314")]
    public enum TXDMTarget
    {
        /// <summary>
        /// Two name sets over the same values 0 and 1: dmCmin equals DM_TARGET_MIN_MAX, and dmCav
        /// equals DM_TARGET_AVERAGE.
        /// </summary>
        DM_TARGET_AVERAGE = 1,
        DM_TARGET_MIN_MAX = 0,
        dmCmin = 0,
        dmCav = 1
    }

    [Guid("B183372A-B2F4-41FF-97B8-5D1BB4CB25B3")]
    public enum TXDatState
    {
        /// <summary>
        /// DAT_OK is 0, so default(TXDatState) reads as DAT_OK.
        /// </summary>
        DAT_NOK = 1,
        DAT_OK = 0
    }

    [Guid("3A642341-ACAA-4B88-AF1A-932E6DB883C7")]
    public enum TXFileType
    {
        FILE_ADTG = 2,
        FILE_CSV = 0,
        FILE_XML = 1
    }

    [Guid("44B776DF-F91A-40AA-AE2E-EE3381AFC25F")]
    public enum TXGenType
    {
        FUNC_DER = 1,
        FUNC_PRI = 0,
        FUNC_INT = 2
    }

    [Guid("E7D34F0F-2C39-470A-9222-C551B958FFBD")]
    public enum TXNEParmIndex
    {
        NPAR_CLrenal = 7,
        NPAR_CLtot = 5,
        NPAR_CLtotF = 6,
        /// <summary>
        /// NPAR_COUNT is 15, one past the highest index, NPAR_Vmax at 14.
        /// </summary>
        NPAR_COUNT = 15,
        NPAR_Fabs = 0,
        NPAR_ke = 9,
        NPAR_Km = 13,
        NPAR_kabs = 10,
        NPAR_RenFR = 8,
        NPAR_TabsH = 12,
        NPAR_TkinH = 11,
        NPAR_Vd = 1,
        NPAR_VdF = 2,
        NPAR_Vmax = 14,
        NPAR_Vss = 3,
        NPAR_VssF = 4
    }

    [Guid("3B3BAC00-5C06-4120-A2CB-2AF99640CD93")]
    public enum TXNormType
    {
        /// <summary>
        /// NORM_NONE is 0. Each kind is followed by its _STD form one higher, for example NORM_BSA
        /// 1 and NORM_BSA_STD 2.
        /// </summary>
        NORM_BMI = 3,
        NORM_BMI_STD = 4,
        NORM_BSA = 1,
        NORM_BSA_STD = 2,
        NORM_BW = 5,
        NORM_BW_STD = 6,
        NORM_CLCR = 11,
        NORM_CLCR_STD = 12,
        NORM_LBM = 7,
        NORM_LBM_STD = 8,
        NORM_LBMC = 9,
        NORM_LBMC_STD = 10,
        NORM_NONE = 0
    }

    [Guid("282F24F4-16A1-4BA3-8DC5-EA9274B105AF")]
    public enum TXOpMode
    {
        MODE_NODOSE = 3,
        MODE_NOCURVE = 2,
        MODE_NORMAL = 0,
        MODE_NOSCALE = 1
    }

    [Guid("F1D98CAB-63CA-461D-9CE4-8F0C52D6A936")]
    public enum TXParmIndex
    {
        PAR_CL12 = 9,
        PAR_CL13 = 13,
        PAR_CLm = 2,
        PAR_CLr = 4,
        /// <summary>
        /// PAR_COUNT is 20 and the members cover 0 to 19. The hex values 0x10 to 0x13 are k31, fd,
        /// ka and F.
        /// </summary>
        PAR_COUNT = 20,
        PAR_CLx = 0,
        PAR_F = 0x13,
        PAR_fd = 0x11,
        PAR_k12 = 11,
        PAR_k13 = 15,
        PAR_k21 = 12,
        PAR_ka = 0x12,
        PAR_Km = 6,
        PAR_kelm = 3,
        PAR_kelr = 5,
        PAR_kelx = 1,
        PAR_V1 = 8,
        PAR_V2 = 10,
        PAR_V3 = 14,
        PAR_Vmax = 7,
        PAR_k31 = 0x10
    }

    [Guid("AF42EAAC-7669-412C-B2F6-786212BE55DF")]
    public enum TXParmState
    {
        STATE_ASSUMED = 1,
        STATE_CERTIFIED = 3,
        STATE_UNCERTIFIED = 2,
        STATE_UNDEFINED = 0
    }

    [Guid("2C35D8FA-54A4-41AC-88A3-1BBA281FCF37")]
    public enum TXQueryOption
    {
        QUERY_ALL = 0,
        QUERY_DRUG = 1,
        QUERY_IND = 2,
        QUERY_ROA = 3,
        QUERY_IND_ROA = 4,
        QUERY_POP = 5
    }

    [Guid("F9EB4D7B-5AEB-4E8E-BDF3-4401C88F54A0")]
    public enum TXRFunc
    {
        /// <summary>
        /// Two name sets share this range with different names on equal values. For example, 1 is
        /// both COCKCROFT and Ckd_Epi, and 2 is JELLIFFE1, Cockcroft_Gault and Cg. The stored
        /// number alone cannot show which name was used.
        /// </summary>
        COCKCROFT = 1,
        JELLIFFE1 = 2,
        JELLIFFE21 = 3,
        JELLIFFE22 = 4,
        MDRD = 0,
        MDRD_IDMS = 7,
        SCHWARTZ = 5,
        USER = 6,
        Rfnone = 0,
        Ckd_Epi = 1,
        Cockcroft_Gault = 2,
        Cockcroft_Gault_Ethnic = 3,
        Jelliffe = 4,
        Jelliffe_Eth_Age30 = 5,
        Jelliffe_Eth_Age50 = 6,
        Jelliffe_Eth = 7,
        Frc = 8,
        Cg = 2
    }

    [Guid("E0E1A1F7-04CE-4F96-B76B-740AEC75372E")]
    public enum TXRace
    {
        /// <summary>
        /// Two alias sets: 0 is CAUCASIAN or stWhite, 1 NEGROID or stBlack, and 2 MONGOLOID or
        /// stUnspec.
        /// </summary>
        CAUCASIAN = 0,
        MONGOLOID = 2,
        NEGROID = 1,
        stWhite = 0,
        stBlack = 1,
        stUnspec = 2
    }

    [Guid("8BA8B9F7-6A98-4461-90EA-D660FA8F35B9")]
    public enum TXRegType
    {
        REG_DDM = 3,
        REG_DTI = 4,
        REG_EXA = 1,
        REG_KUN = 2,
        REG_P1 = 6,
        REG_P2 = 7,
        REG_P3 = 8,
        REG_P4 = 9,
        REG_STD = 5,
        /// <summary>
        /// Several name sets overlap. Value 1 is REG_EXA, rtIndGui and rgtDaily, so a switch can
        /// handle it under only one label.
        /// </summary>
        REG_USR = 0,
        rtIndPlan = 0,
        rtIndGui = 1,
        rgtDaily = 1,
        rgtMaintenance = 2,
        rgtAlternate = 3,
        rgtAdjusted = 4,
        rgtRescue = 5,
        rtCmax1L = 6,
        rtCmax1H = 7,
        rtCmin1L = 8,
        rtCmin1H = 9
    }

    [Guid("61A99905-6854-4142-931B-748B532F065A")]
    public enum TXRoaType
    {
        /// <summary>
        /// Three alias sets over 0 to 3. For example, 3 is ROA_EV, staOral and roaBolus.
        /// </summary>
        ROA_EV = 3,
        ROA_IF = 1,
        ROA_IFS = 2,
        ROA_IN = 0,
        staInjection = 0,
        staInfusionR = 1,
        staInfusionS = 2,
        staOral = 3,
        roaIntravenous = 0,
        roaInfusion = 1,
        roaInfSimple = 2,
        roaBolus = 3
    }

    [Guid("FC6E6146-882D-41B1-B984-2D86428FDCAF")]
    public enum TXSex
    {
        FEMALE = 1,
        /// <summary>
        /// MALE is 0, so default(TXSex) reads as MALE. stMale and stFemale are aliases.
        /// </summary>
        MALE = 0,
        stMale = 0,
        stFemale = 1
    }

    [Guid("E063431E-A92C-4AC2-AC85-93AF097C74C6")]
    public enum TXSortPrac
    {
        SORT_AVE = 2,
        SORT_EXT = 1,
        SORT_REG = 0
    }

    /// <summary>
    /// Parameters match IXDosManEvents.DatOutput in order and type, so the sink helper passes its
    /// arguments straight through.
    /// </summary>
    [ComVisible(false)]
    public delegate void IXDosManEvents_DatOutputEventHandler([In] int i, [In] int n, [MarshalAs(UnmanagedType.Interface), In] XDrugVector DrugVector, [In] TXDatState State);

    /// <summary>
    /// Break is by reference, so a handler can change the value the engine receives back.
    /// </summary>
    [ComVisible(false)]
    public delegate void IXDosManEvents_DosOutputEventHandler([In] int i, [In, Out] ref bool Break);

    /// <summary>
    /// Matches IXDosManEvents.SimOutput: index, time and concentration, in that order.
    /// </summary>
    [ComVisible(false)]
    public delegate void IXDosManEvents_SimOutputEventHandler([In] int i, [In] double Tabs, [In] double Conc);
}
