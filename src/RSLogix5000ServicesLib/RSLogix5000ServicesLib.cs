/*
 * Declares COM interfaces, enums and an event delegate so that managed code can drive a COM server
 * through them. None of these members has a body: each is marked InternalCall, and the runtime
 * forwards the call to the COM object behind it. A controller can export or import XML and can
 * hand out data servers as bare IDispatch objects. A data server yields data items, also as plain
 * objects, and each item reads or writes a value. TypeIdentifierAttribute turns on type
 * equivalence, so another assembly's type with the same identity is treated as this one.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections;

namespace RSLogix5000ServicesLib
{
    /// <summary>
    /// Shares its GUID with Controller below, so both names stand for the same COM interface when
    /// type equivalence matches them.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BD662741-B2B1-4DF0-8804-7EBB6B6F3DC6")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IController
    {
        /// <summary>
        /// The getter and setter both carry dispatch id 1, because a COM property is one dispatch
        /// member with separate get and put calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            get;

            // The value goes in only and is marshalled as a BSTR, so no change made by the COM
            // side comes back to the caller.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The XML comes back as the return string, and Status reports how the export went.
        /// OptionFlags may OR several lgxExportOptions bits together, and lgxExport_Default (0)
        /// sets none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(121)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
        string ExportXMLToString([System.Runtime.InteropServices.InAttribute()] int ContextComponentUId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string XPath, [System.Runtime.InteropServices.InAttribute()] lgxExportOptions OptionFlags, [System.Runtime.InteropServices.InAttribute()] bool EnableEvents, out lgxExportStatus Status);

        /// <summary>
        /// The int return has no meaning defined here, so callers check Status (lgxImportStatus)
        /// for the outcome. OptionFlags combines lgxImportOptions bits, for example
        /// LgxImport_ContinueOnErrors | LgxImport_OverwriteOnColl = 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(124)]
        int ImportXMLFromFile([System.Runtime.InteropServices.InAttribute()] int ContextComponentUId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string XPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string XMLFileSpec, [System.Runtime.InteropServices.InAttribute()] lgxImportOptions OptionFlags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string LogFileSpec, [System.Runtime.InteropServices.InAttribute()] bool EnableEvents, out lgxImportStatus Status);

        /// <summary>
        /// The result is marshalled as an IDispatch pointer and typed as object. Callers cast it to
        /// IDataServer or DataServer, and that cast queries the COM object and throws
        /// InvalidCastException if the interface is missing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.IDispatch)]
        object CreateDataServer();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(151)]
        void DisconnectAllDataServers();

        /// <summary>
        /// InsertPosition and ReplaceCount are plain ints with no range checked on this side.
        /// OptionFlags takes lgxPartialImportOptions, which has no member with value zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(440)]
        int PartialImportRungsFromL5XFile([System.Runtime.InteropServices.InAttribute()] int ContextComponentUId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string XPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string L5XFileSpec, [System.Runtime.InteropServices.InAttribute()] int InsertPosition, [System.Runtime.InteropServices.InAttribute()] int ReplaceCount, [System.Runtime.InteropServices.InAttribute()] lgxPartialImportOptions OptionFlags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string LogFileSpec, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string UserComment, [System.Runtime.InteropServices.InAttribute()] bool EnableEvents, out lgxImportStatus Status);
    }

    /// <summary>
    /// An item is read through its properties and written through its Write methods. It shares its
    /// GUID with DataItem below.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9F77B3E4-6DD0-4626-854F-C7A43C085F95")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IDataItem
    {
        /// <summary>
        /// Read-only here, so a write has to go through WriteBoolValue.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool BoolValue
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }

        /// <summary>
        /// Marshalled as a SAFEARRAY, so the element type and the rank come from the COM object and
        /// callers check them before casting elements.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        System.Array RawValue
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(24)]
            get;
        }

        /// <summary>
        /// UnmanagedType.Struct marshals Value as a VARIANT, so any boxed value or array can be
        /// passed. Mode is a C# optional parameter, so lgxWriteMode_Default is filled in at the
        /// call site when it is omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        void WriteRawValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] object Value, [System.Runtime.InteropServices.InAttribute()] lgxWriteMode Mode = lgxWriteMode.lgxWriteMode_Default);

        /// <summary>
        /// Mode defaults at the call site to lgxWriteMode_Default (0).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        void WriteBoolValue([System.Runtime.InteropServices.InAttribute()] bool Value, [System.Runtime.InteropServices.InAttribute()] lgxWriteMode Mode = lgxWriteMode.lgxWriteMode_Default);
    }

    /// <summary>
    /// Deriving from IEnumerable lets foreach walk the server, with each element typed as object.
    /// DefaultMemberAttribute names Item as the default member for late-bound access.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("ED856095-8E95-49AC-8BBC-185BF69BD606")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IDataServer : System.Collections.IEnumerable
    {
        /// <summary>
        /// Dispatch id 5 also appears on IDataItem.BoolValue; the two do not clash, because
        /// dispatch ids are scoped to their own interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool Monitoring
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Returns the new item as an IDispatch object, to be cast to IDataItem. Qualifier and
        /// Cookie are optional and get their defaults filled in at the call site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.IDispatch)]
        object Add([System.Runtime.InteropServices.InAttribute()] int TagUId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string Qualifier = "", [System.Runtime.InteropServices.InAttribute()] int Cookie = 0);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        void RemoveAllItems();

        /// <summary>
        /// When Timeout is omitted, the call site passes 1000; no unit is stated here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        void WaitForData([System.Runtime.InteropServices.InAttribute()] int Timeout = 1000);
    }

    /// <summary>
    /// Adds no members of its own, so every call resolves to IController. The shared GUID makes the
    /// two interchangeable.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BD662741-B2B1-4DF0-8804-7EBB6B6F3DC6")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(object))]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Controller : IController
    {
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9F77B3E4-6DD0-4626-854F-C7A43C085F95")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(object))]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface DataItem : IDataItem
    {
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("ED856095-8E95-49AC-8BBC-185BF69BD606")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(object))]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface DataServer : IDataServer
    {
    }

    /// <summary>
    /// Receives the new mode as an lgxControllerModes value.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("ae100f9e-ee12-50ed-8aaf-688b53fc8f7c", "RSLogix5000ServicesLib._IControllerEvents_ModeChangeEventHandler")]
    public delegate void _IControllerEvents_ModeChangeEventHandler(lgxControllerModes NewMode);

    /// <summary>
    /// A plain sequence from 0 to 4, not flags, so lgxMode_Unknown is the value of
    /// default(lgxControllerModes).
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("34DA9CBD-EAAF-4AB5-BEFA-74F3203068C9")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("ae100f9e-ee12-50ed-8aaf-688b53fc8f7c", "RSLogix5000ServicesLib.lgxControllerModes")]
    public enum lgxControllerModes
    {
        lgxMode_Unknown = 0,
        lgxMode_Run = 1,
        lgxMode_Program = 2,
        lgxMode_Faulted = 3,
        lgxMode_Debug = 4,
    }

    /// <summary>
    /// These are single-bit flags meant for OR-ing, but the enum has no FlagsAttribute, so ToString
    /// on a combination with no name of its own prints the number.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5D162542-34DA-48A5-9D2E-4953B96F3B62")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("ae100f9e-ee12-50ed-8aaf-688b53fc8f7c", "RSLogix5000ServicesLib.lgxExportOptions")]
    public enum lgxExportOptions
    {
        lgxExport_Default = 0,
        LgxExport_NoXMLHeader = 1,
        LgxExport_NoChildren = 2,
        LgxExport_References = 4,
        LgxExport_ExtendedProperties = 8,
        LgxExport_Status = 16,
        LgxExport_NoRawData = 32,
        LgxExport_L5KData = 64,
        LgxExport_DecoratedData = 128,
        LgxExport_Context = 256,
        LgxExport_NoComments = 512,
        LgxExport_NoOperandComments = 1024,
        LgxExport_ReferencesByUId = 2048,
        LgxExport_ProductDefinedTypes = 4096,
        LgxExport_RoutineLabels = 8192,
        LgxExport_UIds = 16384,
        LgxExport_AliasExtras = 32768,
        LgxExport_IOTags = 65536,
        LgxExport_NoStringData = 131072,
        LgxExport_EmptyValues = 262144,
        LgxExport_Dependencies = 524288,
        LgxExport_ForceProtectedEncoding = 1048576,
        LgxExport_NoCRLF = 2097152,
        LgxExport_AllProjDocTrans = 4194304,
        LgxExport_Reserved1 = 8388608,
        LgxExport_LogicalHierarchy = 16777216,
        LgxExport_NoCustomProperties = 33554432,
        LgxExport_TrackedComponents = 67108864,
        /// <summary>
        /// Has the same value, 2, as LgxExport_NoChildren, so the two cannot be told apart at
        /// runtime and ToString may print either name.
        /// </summary>
        lgxExport_ReferenceAllFiles = 2,
        /// <summary>
        /// A named combination: 160 = 128 + 32, that is LgxExport_DecoratedData |
        /// LgxExport_NoRawData.
        /// </summary>
        lgxExport_DetailLevel_Basic = 160,
        /// <summary>
        /// A named combination: 1536 = 512 + 1024, that is LgxExport_NoComments |
        /// LgxExport_NoOperandComments.
        /// </summary>
        lgxExport_RetainInOutTag = 1536,
        /// <summary>
        /// A named combination: 35799040 = 33554432 + 2097152 + 131072 + 16384, that is
        /// NoCustomProperties | NoCRLF | NoStringData | UIds.
        /// </summary>
        lgxExport_ForceComponentListOn = 35799040,
    }

    /// <summary>
    /// Returned through the out parameter of ExportXMLToString. The values are sequential, not
    /// flags, and 0 is lgxExport_FullySuccessful.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D55DB1DE-0009-4B69-9A56-86634C08F590")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("ae100f9e-ee12-50ed-8aaf-688b53fc8f7c", "RSLogix5000ServicesLib.lgxExportStatus")]
    public enum lgxExportStatus
    {
        lgxExport_FullySuccessful = 0,
        LgxExport_TargetSetEmpty = 1,
        LgxExport_Failed = 2,
    }

    /// <summary>
    /// The collision options 2, 4, 8 and 16 are separate bits, so nothing in the type stops two of
    /// them being set together.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3FCB50E9-7D92-4F6A-BB18-9A52E9A37F56")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("ae100f9e-ee12-50ed-8aaf-688b53fc8f7c", "RSLogix5000ServicesLib.lgxImportOptions")]
    public enum lgxImportOptions
    {
        lgxImport_Default = 0,
        LgxImport_ContinueOnErrors = 1,
        LgxImport_OverwriteOnColl = 2,
        LgxImport_DiscardOnColl = 4,
        LgxImport_RenameOnColl = 8,
        LgxImport_AbortOnColl = 16,
        /// <summary>
        /// 1073741824 is bit 30, well above the other flags, so OR-ing it with them never overlaps.
        /// </summary>
        LgxImport_NoTransaction = 1073741824,
    }

    /// <summary>
    /// Returned through the out parameter of both import methods. The values run from 0 to 4 and
    /// are not flags.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("59173A7D-A846-43E8-A420-511038DBA1B8")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("ae100f9e-ee12-50ed-8aaf-688b53fc8f7c", "RSLogix5000ServicesLib.lgxImportStatus")]
    public enum lgxImportStatus
    {
        lgxImport_NoErrors = 0,
        LgxImport_ErrorsNoChanges = 1,
        LgxImport_ErrorsWithChanges = 2,
        LgxImport_AbortNoChanges = 3,
        LgxImport_AbortWithChanges = 4,
    }

    /// <summary>
    /// No member equals zero, so default(lgxPartialImportOptions) has no name. The three values 1,
    /// 2 and 8 are separate bits.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4B24CFDA-D7E5-11DB-A00B-397C55D89593")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("ae100f9e-ee12-50ed-8aaf-688b53fc8f7c", "RSLogix5000ServicesLib.lgxPartialImportOptions")]
    public enum lgxPartialImportOptions
    {
        lgxPartialImportOptions_LeaveEdits = 8,
        lgxPartialImportOptions_AcceptEdits = 1,
        lgxPartialImportOptions_FinalizeEdits = 2,
    }

    /// <summary>
    /// Used as the Mode argument of the IDataItem write methods.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("63FEAD86-0F18-4216-A699-A2D651678265")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("ae100f9e-ee12-50ed-8aaf-688b53fc8f7c", "RSLogix5000ServicesLib.lgxWriteMode")]
    public enum lgxWriteMode
    {
        lgxWriteMode_Default = 0,
        lgxWriteMode_Offline = 1,
        lgxWriteMode_Online = 2,
        /// <summary>
        /// Numerically equals lgxWriteMode_Offline | lgxWriteMode_Online (1 | 2 = 3).
        /// </summary>
        lgxWriteMode_Both = 3,
    }
}
