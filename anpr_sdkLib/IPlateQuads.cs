namespace anpr_sdkLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The plates that FindPlate found, handed to OnNpFound. Nothing calls its members, so none are declared.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("76664CC4-EE0B-4DF8-AE24-F6536970D1F0")]
    public interface IPlateQuads
    {
    }
}
