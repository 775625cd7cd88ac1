namespace anpr_sdkLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of AnprImageClass, with IAnprImage's GUID.
    /// </summary>
    [ComImport, CoClass(typeof(AnprImageClass)), Guid("DF502E5F-FD16-47AB-9702-82783DD401C4")]
    public interface AnprImage : IAnprImage
    {
    }
}
