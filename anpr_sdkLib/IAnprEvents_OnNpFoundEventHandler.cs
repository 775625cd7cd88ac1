/*
 * Handler type for OnNpFound, receiving the IPlateQuads passed to IAnprEvents.OnNpFound.
 */
namespace anpr_sdkLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IAnprEvents_OnNpFoundEventHandler(
        [MarshalAs(UnmanagedType.Interface), In] IPlateQuads plateQuads);
}
