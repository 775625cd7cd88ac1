/*
 * Declares P/Invoke bindings to the native ANPR_VS.dll, plus three managed wrappers that return
 * its text results as strings. The class holds no state of its own. Native calls report status as
 * int codes that are compared with the constants at the top. Lanes are opaque IntPtr handles:
 * ANPR_VS_CreateLane writes one into its ref argument, and almost every other call takes such a
 * handle first. The error, country and lane-name wrappers each allocate a 200-character buffer,
 * call the matching char[] overload and cut the text at its first NUL through
 * AnprUtils.CharArraytoString. They return an empty string when the native call does not report
 * success.
 */
using System;
using System.Runtime.InteropServices;

namespace anpr_vs_i
{
    /// <summary>
    /// Only the three string wrappers add logic; every other member is a constant or an extern
    /// declaration, so the behaviour lives in the native library.
    /// </summary>
    public static class ANPRDLL
    {
        //   Constants
        public const int ANPR_VS_RESULT_SUCCESS =                       1;
        public const int ANPR_VS_RESULT_FALSE =                         0;
        public const int ANPR_VS_SDK_NOT_INITIALIZED =                      -1;
        public const int ANPR_VS_ANPR_SDK_CREATING_ERROR =                      -2;
        public const int ANPR_VS_ANPR_SDK_GETTINT_COUNTRYESLISERROR =           -3;
        public const int ANPR_VS_ANPR_SDK_COUNT_OF_LANES_IS_MAXIMUM =           -4;
        public const int ANPR_VS_ANPR_SDK_UNKNOWN_LANE_PTR =                    -5;
        public const int ANPR_VS_ANPR_SDK_UNKNOWN_CONNECTION_CAMERA_TYPE =      -6;
        public const int ANPR_VS_ANPR_SDK_NOT_IMPLEMENTED =                     -7;
        public const int ANPR_VS_ANPR_SDK_CREATING_GRAPH_ERROR =                -8;
        public const int ANPR_VS_ANPR_SDK_STARTING_GRAPH_ERROR =                -9;

        #region External functions

        /// <summary>
        /// Imports with no CallingConvention use the platform default, StdCall on 32-bit Windows,
        /// while the country queries, graph creation and the callback delegate are declared Cdecl;
        /// on 64-bit Windows the two conventions coincide.
        /// </summary>
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_Init();
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_Free();

        /// <summary>
        /// The lane count goes by reference here and in ANPR_VS_ShowLanesTab, so the native side
        /// can write back a changed value, whereas the two settings calls below take the count by
        /// value.
        /// </summary>
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_ShowCamerasTab(IntPtr[] lanes, ref int InOutCountLanes);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_ShowLanesTab(IntPtr[] lanes, ref int InOutCountLanes);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_ShowANPRSDKSettingTab(IntPtr[] lanes, int countCreatedLanes);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_ShowANPRSDKSettingsDialog(IntPtr[] lanes, int countCreatedLanes);

        /// <summary>
        /// Count is passed by reference for the native side to write into, and the value it gets is
        /// the count to use with ANPR_VS_GetSupportedCountryByIndex.
        /// </summary>
        [DllImport("ANPR_VS.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ANPR_VS_GetSupportedCountriesCount(ref int Count);

        /// <summary>
        /// The ANPR_VS_Country struct is copied in and out with its 10- and 50-character arrays
        /// laid out inline, so read those fields through AnprUtils.CharArraytoString to stop at the
        /// first NUL.
        /// </summary>
        [DllImport("ANPR_VS.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ANPR_VS_GetSupportedCountryByIndex(ref ANPR_VS_Country pCountriesList, int index);

        /// <summary>
        /// With CharSet.Unicode each char in the buffer is a 2-byte UTF-16 unit; the wrapper passes
        /// the array Length, 200, which counts characters, not the 400 bytes the buffer occupies.
        /// </summary>
        [DllImport("ANPR_VS.dll", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_GetLastErrorString(char[] szError, Int64 buffSize);
        /// <summary>
        /// An empty result means either a non-success return or an empty message; the string alone
        /// does not tell the two apart.
        /// </summary>
        public static String ANPR_VS_GetLastErrorString()
        {
            // A new zero-filled array on each call, so any part the native side leaves unwritten
            // already reads as NUL.
            char[] szErrorStr = new char[200];
            if (ANPR_VS_RESULT_SUCCESS == ANPR_VS_GetLastErrorString(szErrorStr, szErrorStr.Length))
            {
                return AnprUtils.CharArraytoString(szErrorStr);
            }
            return "";
        }

        /// <summary>
        /// The handle written into pLane is the one every lane-scoped function below expects as its
        /// first argument, and the one ANPR_VS_RemoveLane takes.
        /// </summary>
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_CreateLane(ref IntPtr pLane);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_RemoveLane(IntPtr pLane);

        #region Cameras

        /// <summary>
        /// CameraType is one of the two ANPR_VS_ConnectionCameraType values, passed as int 0 or 1
        /// in declaration order, and string arguments go to native code as NUL-terminated UTF-16
        /// because of CharSet.Unicode.
        /// </summary>
        [DllImport("ANPR_VS.dll", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_Create_AVICamera(IntPtr pLane,
            ANPR_VS_ConnectionCameraType CameraType,
            String szAVIPath);

        [DllImport("ANPR_VS.dll", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_Create_JPEG_IPCamera(IntPtr pLane,
            ANPR_VS_ConnectionCameraType CameraType,
            String szURL,
            String szUserLogin,
            String szUserPassword);

        /// <summary>
        /// The FromDialog variants pass no URL or credentials, only the lane and camera type, so
        /// they need no CharSet.
        /// </summary>
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_Create_IPCamera_ByURL_FromDialog(IntPtr pLane,
            ANPR_VS_ConnectionCameraType CameraType);

        [DllImport("ANPR_VS.dll", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_Create_MJPEG_IPCamera(IntPtr pLane,
            ANPR_VS_ConnectionCameraType CameraType,
            String szURL,
            String szUserLogin,
            String szUserPassword);

        /// <summary>
        /// The G8180 and HI3512 constructors also take an ANPR_VS_CameraResolution, sent as its int
        /// value 0 to 3 in declaration order.
        /// </summary>
        [DllImport("ANPR_VS.dll", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_Create_G8180_IPCamera(IntPtr pLane,
            ANPR_VS_ConnectionCameraType CameraType,
            String szURL,
            String szUserLogin,
            String szUserPassword,
            ANPR_VS_CameraResolution resolution);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_Create_G8180_IPCamera_FromDialog(IntPtr pLane,
            ANPR_VS_ConnectionCameraType CameraType);

        [DllImport("ANPR_VS.dll", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_Create_HI3512_IPCamera(IntPtr pLane,
            ANPR_VS_ConnectionCameraType CameraType,
            String szURL,
            String szUserLogin,
            String szUserPassword,
            ANPR_VS_CameraResolution resolution);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_Create_HI3512_IPCamera_FromDialog(IntPtr pLane,
            ANPR_VS_ConnectionCameraType CameraType);

        [DllImport("ANPR_VS.dll", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_Create_RTSP_IPCamera(IntPtr pLane,
            ANPR_VS_ConnectionCameraType CameraType,
            String szURL,
            String szUserLogin,
            String szUserPassword);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_RemoveExtraCamera(IntPtr pLane);

        #endregion

        /// <summary>
        /// The delegate becomes a native function pointer that does not keep the delegate alive, so
        /// the caller must hold a reference to it for as long as the native side may call it, or it
        /// can be garbage collected while still in use.
        /// </summary>
        [DllImport("ANPR_VS.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ANPR_VS_CreateGraph(IntPtr pLane, OnRecognationCallback pOnRecognationCallback, IntPtr pObject);

        /// <summary>
        /// Adds an owner window handle and a RECT passed by reference: four ints, left, top, right,
        /// bottom, 16 bytes.
        /// </summary>
        [DllImport("ANPR_VS.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ANPR_VS_CreateGraphWithWindow(IntPtr pLane, OnRecognationCallback pOnRecognationCallback, IntPtr pObject, IntPtr pOwnerHwnd, ref RECT WindowPosition);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_StartLane(IntPtr pLane);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_StopLane(IntPtr pLane);

        /// <summary>
        /// The short name goes to native code as a NUL-terminated UTF-16 string.
        /// </summary>
        [DllImport("ANPR_VS.dll", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_SetCountry(IntPtr pLane, String szCountryShortName);

        [DllImport("ANPR_VS.dll", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_GetCountry(IntPtr pLane, char[] szCountryShortName, int buffSize);
        /// <summary>
        /// Returns the lane's country short name cut at the first NUL, or an empty string on any
        /// non-success code.
        /// </summary>
        public static String ANPR_VS_GetCountry(IntPtr pLane)
        {
            char[] szCountryShortName = new char[200];
            if (ANPR_VS_RESULT_SUCCESS == ANPR_VS_GetCountry(pLane, szCountryShortName, szCountryShortName.Length))
            {
                return  AnprUtils.CharArraytoString(szCountryShortName);
            }
            return "";
        }

        /// <summary>
        /// The crop region is four POINTs, 32 bytes, taken by reference by both the setter and the
        /// getter, so even the setter needs a variable rather than a temporary.
        /// </summary>
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetCropRegion(IntPtr pLane, ref ANPR_VS_PlateQuad CropRegion);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetCropRegion(IntPtr pLane, ref ANPR_VS_PlateQuad CropRegion);

        /// <summary>
        /// Min and max go as separate ints; the Get form takes both by reference so the native side
        /// writes the current pair back. ANPR_VS_SetPlateWidth and its getter follow the same
        /// pattern.
        /// </summary>
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetCharacterHeight(IntPtr pLane, int MinCharacterHeight, int MaxCharacterHeight);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetCharacterHeight(IntPtr pLane, ref int MinCharacterHeight, ref int MaxCharacterHeight);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetPlateWidth(IntPtr pLane, int MinPlateWidth, int MaxPlateWidth);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetPlateWidth(IntPtr pLane, ref int MinPlateWidth, ref int MaxPlateWidth);

        /// <summary>
        /// The AsBool parameters are plain ints rather than C# bool, so the caller supplies integer
        /// values; the getter mirrors all four by reference in the same order.
        /// </summary>
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetMotionDetectionParams(IntPtr pLane,
            int UseMotionDetectionAsBool,
            int MotionDetectionVisualizationAsBool,
            int MotionDetectionRadius,
            int MotionDetectionThreshold);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetMotionDetectionParams(IntPtr pLane,
            ref int UseMotionDetectionAsBool,
            ref int MotionDetectionVisualizationAsBool,
            ref int MotionDetectionRadius,
            ref int MotionDetectionThreshold);

        /// <summary>
        /// Takes a timeout and four deltas in the order left, right, up, down; the getter returns
        /// them by reference in that order.
        /// </summary>
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetIgnorationsParams(IntPtr pLane,
            int IgnorationTimeout,
            int IgnorationLeftDelta,
            int IgnorationRightDelta,
            int IgnorationUpDelta,
            int IgnorationDownDelta
            );
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetIgnorationsParams(IntPtr pLane,
            ref int IgnorationTimeout,
            ref int IgnorationLeftDelta,
            ref int IgnorationRightDelta,
            ref int IgnorationUpDelta,
            ref int IgnorationDownDelta
            );

        /// <summary>
        /// Each Set/Get pair from here exchanges a single int named BoolValue, by value in the
        /// setter and by reference in the getter.
        /// </summary>
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetSearchWhiteOnBlack(IntPtr pLane, int BoolValue);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetSearchWhiteOnBlack(IntPtr pLane, ref int BoolValue);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetAllowLowConfidence(IntPtr pLane, int BoolValue);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetAllowLowConfidence(IntPtr pLane, ref int BoolValue);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetSearch2Rows(IntPtr pLane, int BoolValue);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetSearch2Rows(IntPtr pLane, ref int BoolValue);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetUseWildcardCharacter(IntPtr pLane, int BoolValue);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetUseWildcardCharacter(IntPtr pLane, ref int BoolValue);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetSearchPlateType(IntPtr pLane, int BoolValue);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetSearchPlateType(IntPtr pLane, ref int BoolValue);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetAcceptPrivatePlates(IntPtr pLane, int BoolValue);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetAcceptPrivatePlates(IntPtr pLane, ref int BoolValue);
        

        /// <summary>
        /// The quality level crosses as the int value of ANPR_VS_CharacterQuality, 0 for
        /// ANPR_VS_Wildcard through 5 for ANPR_VS_Absolute.
        /// </summary>
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetQualityLevel(IntPtr pLane, ANPR_VS_CharacterQuality value);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetQualityLevel(IntPtr pLane,ref ANPR_VS_CharacterQuality value);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetMinAccumulationCount(IntPtr pLane, int Value);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetMinAccumulationCount(IntPtr pLane, ref int Value);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_SetAccumulationExpiryFrameCount(IntPtr pLane, int Value);
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_GetAccumulationExpiryFrameCount(IntPtr pLane, ref int Value);

        /// <summary>
        /// The result struct is passed by reference, so its 176-byte layout, fixed-length arrays
        /// included, is copied to native memory and back after the call.
        /// </summary>
        [DllImport("ANPR_VS.dll", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_RecognizeImage(IntPtr pLane, String szAVIPath, ref ANPR_VS_RecognationResult rr);

        [DllImport("ANPR_VS.dll", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_GetLaneName(IntPtr pLane, char[] szOutLaneName, int buffSize);
        /// <summary>
        /// Returns the lane name from a 200-character buffer cut at the first NUL, or an empty
        /// string if the call does not report success.
        /// </summary>
        public static String ANPR_VS_GetLaneName(IntPtr pLane)
        {
            char[] szOutLaneName = new char[200];
            if (ANPR_VS_RESULT_SUCCESS == ANPR_VS_GetLaneName(pLane, szOutLaneName, szOutLaneName.Length))
            {
                return AnprUtils.CharArraytoString(szOutLaneName);
            }
            return "";
        }

        /// <summary>
        /// Takes two lane handles, the first named as the lane holding the camera and the second as
        /// the lane that receives it.
        /// </summary>
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_CopyCameraToNewLane(IntPtr pLaneWithCamera, IntPtr pAddCameraToThisLane);

        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_RepaintGraphWindow(IntPtr pLaneWithCamera);
        /// <summary>
        /// Like ANPR_VS_RepaintGraphWindow, this takes only the lane handle and passes no other
        /// state.
        /// </summary>
        [DllImport("ANPR_VS.dll")]
        public static extern int ANPR_VS_DestroyGraph(IntPtr pLaneWithCamera);

        #endregion

    }
}
