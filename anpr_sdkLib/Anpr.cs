namespace anpr_sdkLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of AnprClass: `new Anpr()` creates an AnprClass. It carries IAnpr10's
    /// GUID and adds no members.
    /// </summary>
    [ComImport, CoClass(typeof(AnprClass)), Guid("3A2E6CD6-5D1D-42F1-A66C-23B34CE72657")]
    public interface Anpr : IAnpr10, IAnprEvents_Event
    {
    }
}
