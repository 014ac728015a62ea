using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PridaLio {
    
    /// <summary>
    /// Provides access to all available parameters that describe the actual. An actual describes a
    /// measuring value read from the connected device.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("49DFB62B-F37B-4CFF-A217-4F49A9C19EAF")]
    public struct ACTUAL {
        
        /// <summary>
        /// ID of the actual.
        /// </summary>
        public short nActualID;
        
        /// <summary>
        /// A human readable name of the actual. This name can be used for table captions of result
        /// tables and charts.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sDisplayName;
        
        /// <summary>
        /// The actual format describes how to format a value of a certain actual using the standard
        /// printf-style.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sFormat;
        
        /// <summary>
        /// Names which member of ACTUALTYPE a value of this actual is read as, and so which C type
        /// the printf-style sFormat is meant for.
        /// </summary>
        public ACTUALTYPE type;
    }
    
    /// <summary>
    /// The numeric values cross the COM boundary as plain integers, so each member must keep its
    /// number; renumbering or reordering silently changes what the device side receives.
    /// </summary>
    [Guid("F7051097-9610-49FD-97F9-740AADE297A7")]
    public enum ACTUALTYPE {
        /// <summary>
        /// Members 0 to 5 run in order with no gaps, so a value outside that range arriving from
        /// the device is still accepted by the cast and must be handled by the caller.
        /// </summary>
        ACTUALTYPE_BOOL = 0,
        ACTUALTYPE_INT = 1,
        ACTUALTYPE_LONG = 2,
        ACTUALTYPE_FLOAT = 3,
        ACTUALTYPE_DOUBLE = 4,
        ACTUALTYPE_STRING = 5,
    }
    
    /// <summary>
    /// Describes the behavior of barcode reading operations.
    /// </summary>
    [Guid("C3DE328C-E3DE-4101-A85A-B59AD72CF838")]
    public enum BARCODE_MODE {
        /// <summary>
        /// The values are passed unchanged to SetBarcodeMode, so each member must keep its number
        /// to match the device side.
        /// </summary>
        MODE_NO_BARCODE = 0,
        MODE_NO_INJECT_ON_MISMATCH = 1,
        MODE_INJECT_ON_MISMATCH = 2,
    }
    
    /// <summary>
    /// VELTADEX_DDCOM Class
    /// </summary>
    [ComImport()]
    [Guid("05B4D4A0-6269-4F1B-B223-E275FB68DE76")]
    [ComSourceInterfaces("PridaLio._IGCI_DDCOMEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CGCI_DDCOMClass : IGCI_DDCOM, CGCI_DDCOM, _IGCI_DDCOMEvents_Event {
        
        /// <summary>
        /// Every extern member is bound to the COM object by its DispId, not by its name or
        /// position, so a DispId must never be changed or reused even if the method is renamed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool Setup([In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sConnectionInfo);
        
        /// <summary>
        /// Connect receives the connection string by value; anything the device reports back
        /// arrives only through Setup or DetectDevices.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool Connect([In] [MarshalAs(UnmanagedType.BStr)] string sConnectionInfo);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Disconnect();
        
        /// <summary>
        /// The firmware revision and serial number come back in the ref string; a value placed
        /// there beforehand may be overwritten.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void GetFirmwareRevision([In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sFwRev);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void GetSerialNumber([In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sSerNo);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool PrepareRun();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool StartRun();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool StopRun();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool Abort();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Online();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Offline();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void ExecuteConfigurationCommand([In] short nCommand);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void NewMethod();
        
        /// <summary>
        /// changed is in and out: pass the current flag in and read it again afterwards; the return
        /// value and changed are separate results.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern bool EditMethod([In] [Out()] ref bool changed);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern bool LoadMethod([In] [MarshalAs(UnmanagedType.BStr)] string sPath);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern bool SaveMethod([In] [MarshalAs(UnmanagedType.BStr)] string sPath);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void SetMasterStoptime([In] double dNewStoptime);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void MethodPrintout([In] REPORTSECTION section);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void SetLogDirectory([In] [MarshalAs(UnmanagedType.BStr)] string sLogDestination);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void SetLogLevel([In] short nVerbose);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void ResetDevice();
        
        /// <summary>
        /// The window handle is marshalled as a 32-bit int, so a handle that needs more than 32
        /// bits does not fit this signature.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void SetParentWindow([In] int hWndParent);
        
        /// <summary>
        /// MethodGetNextLine is called repeatedly, one line per call through the ref string; the
        /// bool return is what a caller's loop can stop on.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern bool MethodGetNextLine([In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sLine);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void ShowActualWindow([In] int hWnd);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void HideActualWindow();
        
        /// <summary>
        /// DEVICEPARAMS is passed by reference only because it is a struct holding BSTR fields; it
        /// is marked [In], so changes made on the device side are not copied back.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void SetDeviceParams([In] ref DEVICEPARAMS @params);
        
        /// <summary>
        /// lOpCode selects the operation and the four params are VARIANTs passed in both
        /// directions, so each may come back holding a different type than it went in with; read
        /// them again after the call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern int DoOperation([In] int lOpCode, [In] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object param1, [In] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object param2, [In] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object param3, [In] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object param4);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern void ShowSupportInformation();
    }
    
    /// <summary>
    /// VELTADEX_DDCOMCluster Class
    /// </summary>
    [ComImport()]
    [Guid("EA9553EF-06B2-46C4-95D7-13CD361DD5C8")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CGCI_DDCOMClusterClass : IGCI_DDCOMCluster, CGCI_DDCOMCluster {
        
        /// <summary>
        /// DetectDevices can rewrite sConnectionInfo; on success the devices found are counted by
        /// GetDeviceCount and read one at a time with GetDeviceInfo.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool DetectDevices([In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sConnectionInfo);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int GetDeviceCount();
        
        /// <summary>
        /// info is in and out; the fields are BSTRs that are filled on return, so read the struct
        /// only after the call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void GetDeviceInfo([In] int lDeviceID, [In] [Out()] ref DEVICEINFO info);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void SetConfigParams([In] ref CONFIGPARAMS config);
    }
    
    /// <summary>
    /// VELTADEX_DDCOMInjector Class
    /// </summary>
    [ComImport()]
    [Guid("009B1501-C346-4778-B869-E902E5C9CD85")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CGCI_DDCOMInjectorClass : IGCI_DDCOMInjector, CGCI_DDCOMInjector {
        
        /// <summary>
        /// Both vial conversions report failure through the bool return and put the reason in
        /// sErrorText; lNumber or sVialName is only meaningful when the call returns true.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool VialNameToNumber([In] int lInjLocID, [In] [MarshalAs(UnmanagedType.BStr)] string sVialName, [In] [Out()] ref int lNumber, [In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sErrorText);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool VialNumberToName([In] int lInjLocID, [In] int lNumber, [In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sVialName, [In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sErrorText);
        
        /// <summary>
        /// lInjLocID selects the injector location for every call of this class;
        /// GetInjectorLocation gives its name by injector ID and location index.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool SetVialNumber([In] int lInjLocID, [In] int lVialNumber, [In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sErrorText);
        
        /// <summary>
        /// The volume is a 32-bit float; GetMaxInjectionVolume returns the upper bound for the same
        /// location.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool SetInjectionVolume([In] int lInjLocID, [In] float fInjectionVolume, [In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sErrorText);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern float GetInjectionVolume([In] int lInjLocID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void ResetInjectionVolume([In] int lInjLocID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern float GetMaxInjectionVolume([In] int lInjLocID);
        
        /// <summary>
        /// lMin and lMax are outputs only in effect; the vial numbers passed to SetVialNumber are
        /// expected to fall within them.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void GetVialRange([In] int lInjLocID, [In] [Out()] ref int lMin, [In] [Out()] ref int lMax);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int GetMultiInjectorCount();
        
        /// <summary>
        /// lIdx is an index counted by GetMultiInjectorCount, while SetMultiInjectorState takes the
        /// injector ID, which is a separate value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void GetMultiInjectorInfo([In] int lIdx, [In] [Out()] ref MULTI_INJECTOR_INFO pInjectorInfo);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void SetMultiInjectorState([In] int lInjectorID, [In] bool vbActive);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void SetManualInjectionState([In] bool vbActive);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void GetInjectorLocation([In] int lInjectorID, [In] int lInjLocIdx, [In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string pbstrInjLocName);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern bool IsBarcodeReaderSupported();
        
        /// <summary>
        /// The BSTR return is turned into a managed string and freed by the marshaller;
        /// IsBarcodeReaderSupported answers whether barcode reading applies at all.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(15)]
        public virtual extern string ReadBarcode();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void SetBarcodeMode([In] BARCODE_MODE nBarcodeMode);
    }
    
    /// <summary>
    /// Provides access to the available commands in configuration mode.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("FC213A38-49DD-4CAD-A4EC-A5E2FB596614")]
    public struct CONFIGCOMMAND {
        
        /// <summary>
        /// ID of the configuration command.
        /// </summary>
        public short nCommandID;
        
        /// <summary>
        /// Human readable description of the configuration command.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sDescription;
    }
    
    /// <summary>
    /// Configurations are prepared and used by the VELTADEX_DDCOMCluster object.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("41428917-D43C-40C4-9CB8-B2E79B5A40D8")]
    public struct CONFIGPARAMS {
        
        /// <summary>
        /// Identifier of the adapter that shall be used with the configuration.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sProductID;
        
        /// <summary>
        /// Connection info that shall be used to establish the communication
        /// with the device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sConnectionInfo;
        
        /// <summary>
        /// Additional connection parameters that can be set by an application and that shall be
        /// automatically passed to a device when it is connected.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sExtendedParam;
    }
    
    /// <summary>
    /// Provides access to all available parameters about a device that is connected to the system.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("817E76A0-1E05-4F5D-ACCF-CA3685A3EB3E")]
    public struct DEVICEINFO {
        
        /// <summary>
        /// Manufacturer of the device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sManufacturer;
        
        /// <summary>
        /// Long name of the device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sName;
        
        /// <summary>
        /// Short name of the device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sShortName;
        
        /// <summary>
        /// ID of the device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sDetectorID;
        
        /// <summary>
        /// Identifier of the adapter that is used for the communication with the device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sProductID;
        
        /// <summary>
        /// Type of the device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sType;
        
        /// <summary>
        /// Absolute path to an icon of the device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sIconPath;
        
        /// <summary>
        /// ProgID of the DDCOM object that can control the device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sProgID;
        
        /// <summary>
        /// Connection information that is used to connect to the device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sConnectionInfo;
        
        /// <summary>
        /// Additional connection parameters that can be set by an application and that shall be
        /// automatically passed to a device when it is connected.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sExtendedParam;
    }
    
    /// <summary>
    /// A DEVICEPARAMS object is passed to the VELTADEX_DDCOM object when the SetDeviceParams method is
    /// called.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("BFCFFEF0-9502-4E48-B6A5-C94880C1FAA5")]
    public struct DEVICEPARAMS {
        
        /// <summary>
        /// Connection information that has to be used for establishing the communication with the
        /// device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sConnectionInfo;
        
        /// <summary>
        /// Identifier of the adapter that has to be used to communicate with the device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sProductID;
        
        /// <summary>
        /// ID of the device.
        /// </summary>
        public int nDeviceID;
        
        /// <summary>
        /// ID of the instrument the device belongs to. If the device represents the instrument
        /// itself, it is the same as the device ID.
        /// </summary>
        public int nInstrumentID;
        
        /// <summary>
        /// Absolute path to where configuration files of the device can be stored.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sConfigPath;
        
        /// <summary>
        /// Additional connection parameters that can be set by an application and that has to be
        /// passed to the device.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sExtendedParam;
    }
}
