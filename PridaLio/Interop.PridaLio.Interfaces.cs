/*
 * Declares the COM contracts for a device component: three imported interfaces, plus the
 * structures and enumerations that they and related calls exchange. The runtime binds each
 * interface to an existing COM object through its interface ID. It marshals strings as BSTRs,
 * by-reference arguments as in/out pointers and object arguments as VARIANTs. Member order,
 * dispatch IDs, field order, packing and enum values must all match the native definitions. An
 * edit here therefore changes the binary contract, not just the C# surface.
 */
using System;
using System.Runtime.InteropServices;

namespace PridaLio
{
    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this imported interface as dual.
    /// Early-bound calls then use vtable slots in declaration order, so inserting or reordering
    /// members shifts every later slot; DispId values only govern late-bound dispatch calls.
    /// </summary>
    [ComImport]
    [Guid("BC5ACC56-B396-4B2F-BC15-D28516FE565C")]
    [TypeLibType(4160)]
    public interface IGCI_DDCOM
    {
        /// <summary>
        /// sConnectionInfo goes in and may be replaced by the component, so read the string again
        /// after the call; Connect, by contrast, only takes the string in.
        /// </summary>
        [DispId(1)]
        bool Setup([In][Out][MarshalAs(UnmanagedType.BStr)] ref string sConnectionInfo);

        [DispId(2)]
        bool Connect([In][MarshalAs(UnmanagedType.BStr)] string sConnectionInfo);

        [DispId(3)]
        void Disconnect();

        [DispId(4)]
        void GetFirmwareRevision([In][Out][MarshalAs(UnmanagedType.BStr)] ref string sFwRev);

        [DispId(5)]
        void GetSerialNumber([In][Out][MarshalAs(UnmanagedType.BStr)] ref string sSerNo);

        [DispId(6)]
        bool PrepareRun();

        [DispId(7)]
        bool StartRun();

        [DispId(8)]
        bool StopRun();

        [DispId(9)]
        bool Abort();

        [DispId(10)]
        void Online();

        [DispId(11)]
        void Offline();

        [DispId(12)]
        void ExecuteConfigurationCommand([In] short nCommand);

        [DispId(13)]
        void NewMethod();

        /// <summary>
        /// changed is written back through the reference, separately from the bool return value, so
        /// the caller must check both.
        /// </summary>
        [DispId(14)]
        bool EditMethod([In][Out] ref bool changed);

        [DispId(15)]
        bool LoadMethod([In][MarshalAs(UnmanagedType.BStr)] string sPath);

        [DispId(16)]
        bool SaveMethod([In][MarshalAs(UnmanagedType.BStr)] string sPath);

        [DispId(17)]
        void SetMasterStoptime([In] double dNewStoptime);

        [DispId(18)]
        void MethodPrintout([In] REPORTSECTION section);

        [DispId(19)]
        void SetLogDirectory([In][MarshalAs(UnmanagedType.BStr)] string sLogDestination);

        [DispId(20)]
        void SetLogLevel([In] short nVerbose);

        [DispId(21)]
        void ResetDevice();

        [DispId(22)]
        void SetParentWindow([In] int __MIDL_0020);

        [DispId(23)]
        bool MethodGetNextLine([In][Out][MarshalAs(UnmanagedType.BStr)] ref string sLine);

        [DispId(24)]
        void ShowActualWindow([In] int hWnd);

        [DispId(25)]
        void HideActualWindow();

        [DispId(26)]
        void SetDeviceParams([In] ref DEVICEPARAMS @params);

        /// <summary>
        /// Each param is marshaled as a VARIANT in both directions, so a boxed number, a string or
        /// null can be passed in. The component may write back a value of a different type, so read
        /// each object again after the call rather than reusing the original.
        /// </summary>
        [DispId(27)]
        int DoOperation(
            [In] int lOpCode,
            [In][Out][MarshalAs(UnmanagedType.Struct)] ref object param1,
            [In][Out][MarshalAs(UnmanagedType.Struct)] ref object param2,
            [In][Out][MarshalAs(UnmanagedType.Struct)] ref object param3,
            [In][Out][MarshalAs(UnmanagedType.Struct)] ref object param4);

        [DispId(28)]
        void ShowSupportInformation();
    }

    /// <summary>
    /// The same dual-interface rule applies here: the vtable follows declaration order.
    /// </summary>
    [ComImport]
    [Guid("1663F686-7CA2-4D69-A136-2B2F30D9E122")]
    [TypeLibType(4160)]
    public interface IGCI_DDCOMCluster
    {
        /// <summary>
        /// Like Setup, the connection string is in/out, so the component's updated text is visible
        /// to the caller after the call.
        /// </summary>
        [DispId(1)]
        bool DetectDevices([In][Out][MarshalAs(UnmanagedType.BStr)] ref string sConnectionInfo);

        [DispId(2)]
        int GetDeviceCount();

        /// <summary>
        /// info is passed by reference, so the component writes the device data for lDeviceID
        /// directly into the caller's struct.
        /// </summary>
        [DispId(3)]
        void GetDeviceInfo([In] int lDeviceID, [In][Out] ref DEVICEINFO info);

        [DispId(4)]
        void SetConfigParams([In] ref CONFIGPARAMS config);
    }

    [ComImport]
    [Guid("2E14919D-89E6-4AF4-B096-D8000A5B5E3E")]
    [TypeLibType(4160)]
    public interface IGCI_DDCOMInjector
    {
        /// <summary>
        /// Both lNumber and sErrorText are outputs written back through their references, and the
        /// bool result comes back separately.
        /// </summary>
        [DispId(1)]
        bool VialNameToNumber(
            [In] int lInjLocID,
            [In][MarshalAs(UnmanagedType.BStr)] string sVialName,
            [In][Out] ref int lNumber,
            [In][Out][MarshalAs(UnmanagedType.BStr)] ref string sErrorText);

        [DispId(2)]
        bool VialNumberToName(
            [In] int lInjLocID,
            [In] int lNumber,
            [In][Out][MarshalAs(UnmanagedType.BStr)] ref string sVialName,
            [In][Out][MarshalAs(UnmanagedType.BStr)] ref string sErrorText);

        [DispId(3)]
        bool SetVialNumber(
            [In] int lInjLocID,
            [In] int lVialNumber,
            [In][Out][MarshalAs(UnmanagedType.BStr)] ref string sErrorText);

        [DispId(4)]
        bool SetInjectionVolume(
            [In] int lInjLocID,
            [In] float fInjectionVolume,
            [In][Out][MarshalAs(UnmanagedType.BStr)] ref string sErrorText);

        [DispId(5)]
        float GetInjectionVolume([In] int lInjLocID);

        [DispId(6)]
        void ResetInjectionVolume([In] int lInjLocID);

        [DispId(7)]
        float GetMaxInjectionVolume([In] int lInjLocID);

        /// <summary>
        /// Both bounds come back through the references; the initial values the caller passes are
        /// sent in as well.
        /// </summary>
        [DispId(8)]
        void GetVialRange(
            [In] int lInjLocID,
            [In][Out] ref int lMin,
            [In][Out] ref int lMax);

        [DispId(9)]
        int GetMultiInjectorCount();

        [DispId(10)]
        void GetMultiInjectorInfo(
            [In] int lIdx,
            [In][Out] ref MULTI_INJECTOR_INFO pInjectorInfo);

        [DispId(11)]
        void SetMultiInjectorState(
            [In] int lInjectorID,
            [In] bool vbActive);

        [DispId(12)]
        void SetManualInjectionState([In] bool vbActive);

        [DispId(13)]
        void GetInjectorLocation(
            [In] int lInjectorID,
            [In] int lInjLocIdx,
            [In][Out][MarshalAs(UnmanagedType.BStr)] ref string pbstrInjLocName);

        [DispId(14)]
        bool IsBarcodeReaderSupported();

        /// <summary>
        /// The returned BSTR is converted to a managed string by the marshaler.
        /// </summary>
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadBarcode();

        [DispId(16)]
        void SetBarcodeMode([In] BARCODE_MODE nBarcodeMode);
    }

    /// <summary>
    /// Pack 4 with five 4-byte fields gives 20 bytes and no padding, whatever the process bitness.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("239C2139-3DBF-4E1D-A30D-14F2780B9E22")]
    public struct SPECPARAMS
    {
        public int lRuntime;
        public int lExposureTime;
        public float nWlFrom;
        public float fWlStep;
        public float fWlTo;
    }

    /// <summary>
    /// With Pack 8 in a 64-bit process, nSignalID sits at offset 0, the two BSTR pointers at 8 and
    /// 16, type at 24, fPointsPerSec at 28, dSlope at 32 and the two shorts at 40 and 42, giving a
    /// padded size of 48 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("14BA728C-8ADD-4ED2-8309-317C22F2E5EC")]
    public struct SIGNAL
    {
        public short nSignalID;
        [MarshalAs(UnmanagedType.BStr)]
        public string sDescription;
        [MarshalAs(UnmanagedType.BStr)]
        public string sUnit;
        public SIGNALTYPE type;
        public float fPointsPerSec;
        public double dSlope;
        /// <summary>
        /// These flags stay 16-bit shorts because a C# bool field marshals as a 4-byte value by
        /// default, which would shift every later offset.
        /// </summary>
        public short bStore;
        public short bIntegrateable;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("427BB47C-783F-46B7-84CB-87B6BFAF9A42")]
    public struct SPECTRUM
    {
        public short nSpectrumID;
        [MarshalAs(UnmanagedType.BStr)]
        public string sDescription;
        [MarshalAs(UnmanagedType.BStr)]
        public string sUnit;
        public double dSlope;
        public short bStore;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("51A8088A-7EC2-4B12-8D82-1B92AF29942D")]
    public struct MONITOR_SIGNAL
    {
        /// <summary>
        /// This leading int puts every following field at a different offset from SIGNAL, so the
        /// two layouts cannot be used interchangeably.
        /// </summary>
        public int lStructVersion;
        public short nSignalID;
        [MarshalAs(UnmanagedType.BStr)]
        public string sDescription;
        [MarshalAs(UnmanagedType.BStr)]
        public string sUnit;
        public SIGNALTYPE type;
        public float fPointsPerSec;
        public double dSlope;
        [MarshalAs(UnmanagedType.BStr)]
        public string sDetectorName;
        public short vbShowBalanceButton;
        [MarshalAs(UnmanagedType.BStr)]
        public string sBalanceButtonText;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("9E2DF708-F63D-4A8D-B31B-965280DC9848")]
    public struct RAWDATA_SIGNAL
    {
        public int lStructVersion;
        public short nSignalID;
        [MarshalAs(UnmanagedType.BStr)]
        public string sDescription;
        [MarshalAs(UnmanagedType.BStr)]
        public string sUnit;
        public SIGNALTYPE type;
        public float fPointsPerSec;
        public double dSlope;
        public short bStore;
        public short bIntegrateable;
        public double dSignalStartTime;
        [MarshalAs(UnmanagedType.BStr)]
        public string sDetectorName;
        [MarshalAs(UnmanagedType.BStr)]
        public string sStorageName;
        /// <summary>
        /// The enum marshals as a 4-byte integer holding the RAWDATA_CHANNEL value.
        /// </summary>
        public RAWDATA_CHANNEL nChannel;
    }

    /// <summary>
    /// With Pack 4 in a 64-bit process, the BSTR pointer starts at offset 4 rather than 8, so the
    /// struct is 12 bytes; in a 32-bit process it is 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("321BB47C-673F-46B7-84CB-73B6BFAF8A41")]
    public struct MULTI_INJECTOR_INFO
    {
        public int lInjectorID;
        [MarshalAs(UnmanagedType.BStr)]
        public string sInjectorName;
    }

    /// <summary>
    /// The numeric values are what crosses the interop boundary, so renumbering or inserting
    /// members changes what the component receives.
    /// </summary>
    [Guid("E7D22E51-BE24-405C-A575-4632FC75BEF9")]
    public enum SIGNALTYPE
    {
        SIGNALTYPE_UNKNOWN = 0,
        SIGNALTYPE_ABSORBANCE = 1,
        SIGNALTYPE_INTENSITY = 2,
        SIGNALTYPE_TRANSLUCENCE = 3,
        SIGNALTYPE_FLUORESCENCE = 4,
        SIGNALTYPE_PRESSURE = 5,
        SIGNALTYPE_FLOW = 6,
        SIGNALTYPE_GRADIENT = 7,
        SIGNALTYPE_TEMPERATURE = 8,
        SIGNALTYPE_CONTACT = 9,
        SIGNALTYPE_COLUMN = 10,
        SIGNALTYPE_SWEEP = 11,
        SIGNALTYPE_VOLTAGE = 12,
        SIGNALTYPE_CURRENT = 13,
        SIGNALTYPE_POWER = 14,
        SIGNALTYPE_GC_ADC = 15,
        SIGNALTYPE_GC_UNK = 16,
        SIGNALTYPE_GC_TCD = 17,
        SIGNALTYPE_GC_FID = 18,
        SIGNALTYPE_GC_ECD = 19,
        SIGNALTYPE_GC_NPD = 20,
        SIGNALTYPE_GC_FPD = 21,
        SIGNALTYPE_GC_AED = 22,
        SIGNALTYPE_GC_AIB = 23,
        SIGNALTYPE_GC_TPL = 24,
        SIGNALTYPE_PST = 25
    }

    [Guid("0D80B1E6-82EC-48C4-BC70-AAAE103090F3")]
    public enum REPORTSECTION
    {
        REPORTSECTION_SETPOINTS = 0,
        REPORTSECTION_TIMETABLE = 1
    }

    /// <summary>
    /// RAWDATA_SIGNAL.nChannel carries this value, and as with the other enums, its numbers must
    /// not change.
    /// </summary>
    [Guid("A6D14F32-BA15-215C-B573-5642AC65CEB3")]
    public enum RAWDATA_CHANNEL
    {
        RWD_CHANNEL_FRONT = 0,
        RWD_CHANNEL_BACK = 1
    }
}
