using System;
using System.Runtime.InteropServices;

namespace anpr_vs_i
{
    /// <summary>
    /// Passed to native code by numeric value; do not renumber.
    /// </summary>
    public enum ANPR_VS_ConnectionCameraType
    {
        ANPR_VS_ConnectionCameraType_Main_ANPR_Camera = 0,
        ANPR_VS_ConnectionCameraType_Extra_Not_ANPR_Camera = 1
    }

    /// <summary>
    /// Ordered by rising confidence, from unknown through low classifier scores and unchecked
    /// checksums up to fully confirmed results.
    /// </summary>
    public enum ANPR_VS_CharacterQuality
    {
	    ANPR_VS_Wildcard = 0,		                // данные неизвестны, результат непроверен
	    ANPR_VS_NotDefined = 1,                     // данные неизвестны, результат непроверен
	    ANPR_VS_Draft = 2,                          // баллы обратной связи классификатора низкие, результат непроверен
	    ANPR_VS_Risky = 3,                          // баллы обратной связи классификатора хорошие, результат непроверен по контрольной сумме
	    ANPR_VS_Optimistic = 4,                     // баллы обратной связи классификатора хорошие, результат проверен по контрольной сумме, доверие во время кадровых ошибок
	    ANPR_VS_Absolute = 5                        // калибровка таблицы и результат подтверждены расчетами
    };

    public enum ANPR_VS_CameraResolution
    {
	    ANPR_VS_CameraResolution_PAL_CIF = 0,
        ANPR_VS_CameraResolution_NTSC_CIF = 1,
        ANPR_VS_CameraResolution_PAL_D1 = 2,
        ANPR_VS_CameraResolution_NTSC_D1 = 3
    }

    /// <summary>
    /// Pack 2 and the fixed ByValArray sizes must match the native layout. The names are NUL-padded
    /// inside 10 and 50 chars.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 2/*sizeof(wchar_t)*/)]
    public struct ANPR_VS_Country
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] CountryShortName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] CountryFullName;
    };

    /// <summary>
    /// Field order is the native layout order; reordering the corners breaks marshaling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4/*sizeof(long)*/)]
    public struct ANPR_VS_PlateQuad
    {
        public POINT leftTop;
        public POINT rightTop;
        public POINT leftBottom;
        public POINT rightBottom;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4/*sizeof(long)*/)]
    public struct ANPR_VS_AnprImage
    {
        public BITMAPINFOHEADER bihAnprImage; // описатель изображения обнаруженного номерного
                                              // знака, из этой структуры можно получать
                                              // параметры размеров изображения

        public IntPtr pBMPBuffer;        // буфер, доступный только для чтения, размер
                                        // (привязан к bihAnprImage), нужно использовать
                                        // bihAnprImage.biSizeImage
    };
}
