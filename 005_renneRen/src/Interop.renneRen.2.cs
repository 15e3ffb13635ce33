#pragma warning disable 1591

namespace renneRen {

    /// <summary>
    /// This class is a runtime-supplied proxy for a coclass registered under this GUID. Creating it
    /// needs that coclass registered on the machine, and the GUID must match the registration
    /// exactly. ClassInterfaceType.None means calls go only through the listed interfaces, with no
    /// generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("5BB18C85-DB8B-4BA8-863D-0AFC9A69BB61")]
    [System.Runtime.InteropServices.TypeLibType((short)2)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class XDatabaseClass : IXDatabase, XDatabase {
        
        /// <summary>
        /// Every member here is virtual extern with InternalCall, so the runtime routes the call to
        /// the COM object and this class holds no logic of its own. Each DispId must match the
        /// engine's type library. Swapping two ids silently calls the wrong engine method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void Fetch();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void SaveList([System.Runtime.InteropServices.InAttribute()] TXQueryOption Option);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void EnumList([System.Runtime.InteropServices.InAttribute()] TXQueryOption Option);
        
        /// <summary>
        /// A null Str is marshalled as a null BSTR. How the engine treats it, and what id it
        /// returns for an unknown string, is decided entirely by the engine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern int GetID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Str, [System.Runtime.InteropServices.InAttribute()] TXQueryOption Option);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void Extract();
        
        /// <summary>
        /// Load uses DispId 13, so ids 6 to 12 do not belong to any member declared on this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern void Load();
    }

    /// <summary>
    /// This class also implements the events interface, so handlers attached here are connected to
    /// the engine's connection point.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("BAE47C4C-F909-41AD-8C9F-67A6478C6A97")]
    [System.Runtime.InteropServices.TypeLibType((short)2)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("renneRen.IXDosManEvents\0\0")]
    public class XDosManClass : IXDosMan, XDosMan, IXDosManEvents_Event {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void Reset();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void CalcParms();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern double NormCLcr();
        
        /// <summary>
        /// FileName is marshalled as a BSTR and passed to the engine as is. Path resolution and any
        /// file errors happen inside the engine and come back as COM exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void Save([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Load takes the file name the same way Save does, so a failure inside the engine surfaces
        /// as a COM exception from this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    }

    /// <summary>
    /// The regimen-related methods below each take the regimen kind as TXRegType, so a caller
    /// chooses which regimen a call acts on.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("4D34CC5D-BE92-4B85-9F6C-6E2EFA4F5FE9")]
    [System.Runtime.InteropServices.TypeLibType((short)2)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class XDosageClass : IXDosage, XDosage {
        
        /// <summary>
        /// The returned regimen is marshalled as an interface pointer, so the caller receives a
        /// runtime callable wrapper around an engine object rather than a managed copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern XRegimen Regimen([System.Runtime.InteropServices.InAttribute()] TXRegType RegType);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void Simulate([System.Runtime.InteropServices.InAttribute()] TXRegType RegType);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void Generate([System.Runtime.InteropServices.InAttribute()] TXRegType RegType, [System.Runtime.InteropServices.InAttribute()] TXGenType GenType);
        
        /// <summary>
        /// Tabs is passed as a double and the result comes back from the engine unchanged. Units
        /// and valid range are whatever the engine expects, since no checks are made on this side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern double Conc([System.Runtime.InteropServices.InAttribute()] TXRegType RegType, [System.Runtime.InteropServices.InAttribute()] double Tabs);
        
        /// <summary>
        /// The bool is marshalled by the interop defaults for this signature. No validation happens
        /// in managed code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern void CalcDos([System.Runtime.InteropServices.InAttribute()] bool Reset);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern void CalcPracDos([System.Runtime.InteropServices.InAttribute()] TXRegType RegType);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern void CalcProf([System.Runtime.InteropServices.InAttribute()] TXRegType RegType);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern void CalcNumDos([System.Runtime.InteropServices.InAttribute()] TXRegType RegType);
        
        /// <summary>
        /// CopyReg keeps DispId 2 even though it is declared after members with ids 3 to 9.
        /// Dispatch goes by id, not by order in the file, so reordering members is harmless but
        /// renumbering is not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void CopyReg([System.Runtime.InteropServices.InAttribute()] TXRegType Src, [System.Runtime.InteropServices.InAttribute()] TXRegType Dst);
        
        /// <summary>
        /// Both percentages go straight to the engine, so this class bounds neither of them and
        /// does not handle negative input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern bool TestReg([System.Runtime.InteropServices.InAttribute()] TXRegType RegType, [System.Runtime.InteropServices.InAttribute()] double PercOverCmax, [System.Runtime.InteropServices.InAttribute()] double PercUnderCmin);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern void CalcUnits();
    }

    /// <summary>
    /// This class exposes the same Reset and CalcParms pair as the patient and engine classes, each
    /// under DispIds 1 and 2.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("4A5D4830-205D-492C-9076-D914153DDC08")]
    [System.Runtime.InteropServices.TypeLibType((short)2)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class XDrugClass : IXDrug, XDrug {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void Reset();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void CalcParms();
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("3A8B5946-092E-407E-BBA4-53C4A4F6208C")]
    [System.Runtime.InteropServices.TypeLibType((short)2)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class XDrugConsParmClass : IXDrugConsParm, XDrugConsParm {
        
        /// <summary>
        /// This is an indexed read accessor marked SpecialName. No matching setter is declared
        /// here, so from this class the value can only be read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern double get_Parm([System.Runtime.InteropServices.InAttribute()] TXConsParmIndex ParmIndex);
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("B191FFD0-B35F-4C0A-AC3C-E9C337D405D1")]
    [System.Runtime.InteropServices.TypeLibType((short)2)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class XDrugParmInfoClass : IXDrugParmInfo, XDrugParmInfo {
        
        /// <summary>
        /// Like Regimen, this returns an engine-owned object through an interface pointer, wrapped
        /// for managed use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern XParameter Parm([System.Runtime.InteropServices.InAttribute()] TXParmIndex ParmIndex);
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2954D281-2C22-40E7-9716-52C66A4AB6F1")]
    [System.Runtime.InteropServices.TypeLibType((short)2)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class XNEPharmInfoClass : IXNEPharmInfo, XNEPharmInfo {
        
        /// <summary>
        /// This has the same shape as XDrugParmInfoClass.Parm, but it is keyed by a separate index
        /// enum, so the two index types cannot be interchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern XParameter Parm([System.Runtime.InteropServices.InAttribute()] TXNEParmIndex ParmIndex);
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("D3507813-C62E-46C6-9331-2BB855B4CBF9")]
    [System.Runtime.InteropServices.TypeLibType((short)2)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class XPatientClass : IXPatient, XPatient {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void Reset();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void CalcParms();
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("DA22530E-40BA-41C8-B96A-E1A5227860D1")]
    [System.Runtime.InteropServices.TypeLibType((short)2)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class XSettingsClass : IXSettings, XSettings {
        
        /// <summary>
        /// The runtime treats get_TimeUnits and set_TimeUnits as the two accessors of one indexed
        /// property because both carry SpecialName and the same DispId 17. Changing the DispId on
        /// only one of them splits the pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(17)]
        public virtual extern double get_TimeUnits([System.Runtime.InteropServices.InAttribute()] int Index);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(17)]
        public virtual extern void set_TimeUnits([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.InAttribute()] double Value);
        
        /// <summary>
        /// get_DoseCombi and set_DoseCombi share DispId 18 in the same way. Index is passed through
        /// to the engine unchanged, so the shown code sets no range for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(18)]
        public virtual extern double get_DoseCombi([System.Runtime.InteropServices.InAttribute()] int Index);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(18)]
        public virtual extern void set_DoseCombi([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.InAttribute()] double Value);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void ClearDoseUnits();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern void ClearTimeUnits();
    }
}

#pragma warning restore 1591
