/*
 * COM interfaces for the project automation object model, dispatched through IDispatch by DispId.
 * The Application object exposes the active Project. A Project exposes its Controller as an
 * untyped dispatch object and can open an editor at an XPath. A Controller reports its mode
 * through ControllerModeEnum.
 */
using System.Runtime.InteropServices;

namespace RSLogix5000
{
    /// <summary>
    /// Members take the values 0 to 6 in declaration order and are marshaled as those integers, so
    /// reordering them changes which mode a value means.
    /// </summary>
    [TypeIdentifier("49402268-a230-4d8d-9b03-841a1989f2db", "RSLogix5000.ControllerModeEnum")]
    public enum ControllerModeEnum
    {
        rsModeRemProgram,
        rsModeRemRun,
        rsModeRemTest,
        rsModeRun,
        rsModeProgram,
        rsModeFaulted,
        rsModeOffline,
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("67306588-FCBF-11D2-B048-0060B0FB7BBC")]
    [TypeIdentifier]
    public interface IController
    {
        /// <summary>
        /// Writes the current mode into the ref argument.
        /// </summary>
        [DispId(8)]
        bool GetMode(ref ControllerModeEnum mode);
    }
}

namespace RSLogix5000
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("67306588-FCBF-11D2-B048-0060B0FB7BBC")]
    [CoClass(typeof(object))]
    [TypeIdentifier]
    public interface Controller : IController
    {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("67306586-FCBF-11D2-B048-0060B0FB7BBC")]
    public interface Project
    {
        [DispId(3)]
        object Controller
        {
            // Returned as a plain IDispatch object; callers cast it to the interface they need.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Both strings are marshaled as BSTRs; ucReal passes context 0 for rung paths and -1 for
        /// NavPath.
        /// </summary>
        [DispId(40)]
        void NavigateToObject(int ContextComponentUId, [MarshalAs(UnmanagedType.BStr)] string XPath, [MarshalAs(UnmanagedType.BStr)] string Mode);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("67306584-FCBF-11D2-B048-0060B0FB7BBC")]
    [CoClass(typeof(LogixDesignerStandIn.StandInApplication))]
    public interface Application
    {
        [DispId(2)]
        Project ActiveProject
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
}
