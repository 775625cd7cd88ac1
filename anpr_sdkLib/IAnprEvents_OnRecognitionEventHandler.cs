/*
 * Handler type for OnRecognition, receiving the IRecognitionResult that IAnprEvents.OnRecognition
 * passes in.
 */
namespace anpr_sdkLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IAnprEvents_OnRecognitionEventHandler(
        [In, MarshalAs(UnmanagedType.Interface)] IRecognitionResult recognitionResult);
}
