namespace anpr_sdkLib
{
    /// <summary>
    /// The IAnprEvents_Event events, each accessor handing on to the provider's add_ and remove_
    /// methods.
    /// </summary>
    internal sealed partial class IAnprEvents_EventProvider
    {
        event IAnprEvents_OnNpFoundEventHandler IAnprEvents_Event.OnNpFound
        {
            add { this.add_OnNpFound(value); }
            remove { this.remove_OnNpFound(value); }
        }

        event IAnprEvents_OnRecognitionEventHandler IAnprEvents_Event.OnRecognition
        {
            add { this.add_OnRecognition(value); }
            remove { this.remove_OnRecognition(value); }
        }
    }
}
