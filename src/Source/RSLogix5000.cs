using System.Runtime.InteropServices;

namespace RSLogix5000
{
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
        [DispId(8)]
        bool GetMode(ref ControllerModeEnum mode);
    }
}
