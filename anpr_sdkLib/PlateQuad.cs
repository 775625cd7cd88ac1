namespace anpr_sdkLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// One plate's corners, the region that RecognizePlate and PostImage read. Nothing calls its members, so none are declared.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("70BA71B8-CC3B-4661-BCF8-77EC621560D2")]
    public interface PlateQuad
    {
    }
}
