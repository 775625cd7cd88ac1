namespace anpr_sdkLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The managed view of the IAnprEvents source. The runtime serves these events through
    /// IAnprEvents_EventProvider.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(IAnprEvents), typeof(IAnprEvents_EventProvider))]
    public interface IAnprEvents_Event
    {
        event IAnprEvents_OnNpFoundEventHandler OnNpFound;
        event IAnprEvents_OnRecognitionEventHandler OnRecognition;
    }
}
