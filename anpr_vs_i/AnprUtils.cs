/*
 * Holds a helper that turns NUL-terminated char buffers into strings, plus the enums, structs and
 * callback delegate that the ANPR_VS.dll imports marshal. The structs use sequential layout with
 * explicit packing to fix field offsets. Their inline UTF-16 char arrays are read back through
 * CharArraytoString.
 */
using System;
using System.Runtime.InteropServices;

namespace anpr_vs_i
{
    #region User Defined Methods
    public static class AnprUtils
    {
        /// <summary>
        /// Copies characters up to the first NUL: ['A','B','\0','C'] gives "AB", a buffer with no
        /// NUL comes back whole, an empty array gives an empty string, and a null array throws
        /// NullReferenceException at the foreach.
        /// </summary>
        public static string CharArraytoString(char[] CharArray)
        {
            string tempString = "";
            foreach (var ch in CharArray)
            {
                if (0 == ch)
                    break;
                tempString += ch;
            }
            return tempString;
        }
    } 
    #endregion

    /// <summary>
    /// Declaration order sets the int values, ANPR_VS_Wildcard 0 through ANPR_VS_Absolute 5, which
    /// is what crosses to native code, so reordering members changes what every passed value means.
    /// </summary>
    public enum ANPR_VS_CharacterQuality
    {
        ANPR_VS_Wildcard, ANPR_VS_NotDefined,
        ANPR_VS_Draft, ANPR_VS_Risky,
        ANPR_VS_Optimistic, ANPR_VS_Absolute
    }

    public enum ANPR_VS_ConnectionCameraType
    {
        ANPR_VS_ConnectionCameraType_Main_ANPR_Camera,
        ANPR_VS_ConnectionCameraType_Extra_Not_ANPR_Camera
    }

    public enum ANPR_VS_CameraResolution
    {
        ANPR_VS_CameraResolution_PAL_CIF,
        ANPR_VS_CameraResolution_NTSC_CIF,
        ANPR_VS_CameraResolution_PAL_D1,
        ANPR_VS_CameraResolution_NTSC_D1,
    }


    /// <summary>
    /// With Unicode and Pack 4, the three arrays take 40, 20 and 60 bytes, the two ints sit at
    /// offsets 120 and 124, the quad at 128 and the time at 160, 176 bytes in all. CharacterQuality
    /// is a plain int here, not the enum.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    public struct ANPR_VS_RecognationResult
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
        public char[] PlateNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] CountryShortName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] PlateType;
        public int TimeZoneInMinutes;
        public int CharacterQuality;
        public ANPR_VS_PlateQuad plateQuad;
        public SYSTEMTIME RecognationUTCTime;
    }

    /// <summary>
    /// Pack 2 and Unicode give 10 and 50 inline UTF-16 units, 120 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
    public struct ANPR_VS_Country
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
        public char[] CountryShortName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] CountryFullName;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ANPR_VS_PlateQuad
    {
        public POINT leftTop;	///< Top-left corner plate
	    public POINT rightTop;	///< Top-right corner plate
	    public POINT leftBottom;	///< Bottom-left corner plate
	    public POINT rightBottom;	///< Bottom-right corner plate
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct POINT
    {
        public int x;
        public int y;
    }
    /// <summary>
    /// Follows the Win32 BITMAPINFOHEADER field order, 40 bytes; Pack 2 moves no field, since each
    /// already lies on a suitable boundary.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct BITMAPINFOHEADER
    {
       public uint   biSize;
       public int    biWidth;
       public int    biHeight;
       public short  biPlanes;
       public short  biBitCount;
       public uint   biCompression;
       public uint   biSizeImage;
       public int    biXPelsPerMeter;
       public int    biYPelsPerMeter;
       public uint   biClrUsed;
       public uint   biClrImportant;
    }

    /// <summary>
    /// The 40-byte header is followed by a pointer, making the struct 44 bytes in a 32-bit process
    /// and 48 in a 64-bit one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ANPR_VS_AnprImage
    {
        public BITMAPINFOHEADER bihAnprImage;
        public IntPtr pBMPBuffer;
    }
    
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct SYSTEMTIME
    {
        public UInt16 wYear;
        public UInt16 wMonth;
        public UInt16 wDayOfWeek;
        public UInt16 wDay;
        public UInt16 wHour;
        public UInt16 wMinute;
        public UInt16 wSecond;
        public UInt16 wMilliseconds;
    }

    /// <summary>
    /// Cdecl must match how the native side calls the pointer; each ref struct is marshaled into a
    /// managed copy for the call.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void OnRecognationCallback(ref ANPR_VS_RecognationResult rr, ref ANPR_VS_AnprImage anprImage, ref ANPR_VS_AnprImage extraImage, IntPtr pObject);
}
