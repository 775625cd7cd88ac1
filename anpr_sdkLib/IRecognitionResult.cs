namespace anpr_sdkLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A plate's reading, from RecognizePlate and OnRecognition. Nothing calls its members, so none are declared.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("B4DEF738-0E95-400D-9A6A-EC8D1D664888")]
    public interface IRecognitionResult
    {
    }
}
