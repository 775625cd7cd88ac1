/*
 * The COM sink handed to Advise: the source calls OnNpFound or OnRecognition on it, and each
 * method forwards to its stored delegate only when that delegate is set.
 */
namespace anpr_sdkLib
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IAnprEvents_SinkHelper : IAnprEvents
    {
        public IAnprEvents_OnNpFoundEventHandler m_OnNpFoundDelegate;
        public IAnprEvents_OnRecognitionEventHandler m_OnRecognitionDelegate;
        /// <summary>
        /// Written by Advise through the out argument and read back for Unadvise; 0 until then.
        /// </summary>
        public int m_dwCookie;

        public void OnNpFound(IPlateQuads plateQuads)
        {
            if (this.m_OnNpFoundDelegate != null)
            {
                this.m_OnNpFoundDelegate(plateQuads);
            }
        }

        public void OnRecognition(IRecognitionResult recognitionResult)
        {
            if (this.m_OnRecognitionDelegate != null)
            {
                this.m_OnRecognitionDelegate(recognitionResult);
            }
        }

        internal IAnprEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnNpFoundDelegate = null;
            this.m_OnRecognitionDelegate = null;
        }
    }
}
