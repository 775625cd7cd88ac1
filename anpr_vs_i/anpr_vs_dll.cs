/*
 * Managed bindings to the native ANPR_VS.dll: result codes, library start and stop, lane creation
 * and removal, camera sources, the processing graph, per-lane recognition settings, and
 * recognition of a single image file. Nearly every export returns an int status and takes the lane
 * handle produced by ANPR_VS_CreateLane. Three helper overloads wrap the text-returning exports by
 * allocating a 200-character buffer, calling the raw export, and converting the buffer with
 * AnprUtils.CharArraytoString on success or returning an empty string otherwise. The form shown
 * calls ANPR_VS_Init, then ANPR_VS_CreateLane, then setters, then ANPR_VS_RecognizeImage.
 */
using System;
using System.Runtime.InteropServices;

namespace anpr_vs_i
{
    public static class ANPRDLL
    {
        /// <summary>
        /// 1 is success and 0 is a valid "no" answer such as no plate found; Form1 treats any
        /// result above -1 as not an error.
        /// </summary>
        public const int ANPR_VS_RESULT_SUCCESS = 1;
        public const int ANPR_VS_RESULT_FALSE = 0;

        /// <summary>
        /// Negative values are error codes; after a failure, ANPR_VS_GetLastErrorString can be
        /// called to fetch a text message.
        /// </summary>
        public const int ANPR_VS_SDK_NOT_INITIALIZED = -1;
        public const int ANPR_VS_ANPR_SDK_CREATING_ERROR = -2;
        public const int ANPR_VS_ANPR_SDK_GETTINT_COUNTRYESLISERROR = -3;
        public const int ANPR_VS_ANPR_SDK_COUNT_OF_LANES_IS_MAXIMUM = -4;
        public const int ANPR_VS_ANPR_SDK_UNKNOWN_LANE_PTR = -5;
        public const int ANPR_VS_ANPR_SDK_UNKNOWN_CONNECTION_CAMERA_TYPE = -6;
        public const int ANPR_VS_ANPR_SDK_NOT_IMPLEMENTED = -7;
        public const int ANPR_VS_ANPR_SDK_CREATING_GRAPH_ERROR = -8;
        public const int ANPR_VS_ANPR_SDK_STARTING_GRAPH_ERROR = -9;


        /// <summary>
        /// Form1 calls this first and creates a lane only when it returns ANPR_VS_RESULT_SUCCESS.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_Init")]
        public static extern int ANPR_VS_Init();

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_Free")]
        public static extern int ANPR_VS_Free();


        /// <summary>
        /// SizeParamIndex = 1 ties the marshalled length of lanes to the second parameter, here an
        /// in/out count passed by reference.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_ShowCamerasTab")]
        public static extern int ANPR_VS_ShowCamerasTab([Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]IntPtr[] lanes, ref int InOutCountLanes);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_ShowLanesTab")]
        public static extern int ANPR_VS_ShowLanesTab([Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]IntPtr[] lanes, ref int InOutCountLanes);

        /// <summary>
        /// Unlike the tab functions above, the lane count is passed by value; Form1 passes a
        /// one-element array and its Length to the dialog variant below.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_ShowANPRSDKSettingTab")]
        public static extern int ANPR_VS_ShowANPRSDKSettingTab([Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]IntPtr[] lanes, int countCreatedLanes);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_ShowANPRSDKSettingsDialog")]
        public static extern int ANPR_VS_ShowANPRSDKSettingsDialog([Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]IntPtr[] lanes, int countCreatedLanes);


        /// <summary>
        /// Declared Cdecl, as is the country-by-index export; every other export here uses the
        /// platform default convention, and each must match how the DLL exports it or the stack is
        /// left unbalanced.
        /// </summary>
        [DllImport("ANPR_VS.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ANPR_VS_GetSupportedCountriesCount")]
        public static extern int ANPR_VS_GetSupportedCountriesCount(ref int Count);

        /// <summary>
        /// Fills one ANPR_VS_Country, whose names are fixed Unicode arrays of 10 and 50 characters,
        /// for the given index; the number of countries comes from the count export above.
        /// </summary>
        [DllImport("ANPR_VS.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ANPR_VS_GetSupportedCountryByIndex")]
        public static extern int ANPR_VS_GetSupportedCountryByIndex(ref ANPR_VS_Country pCountriesList, int index);


        /// <summary>
        /// Raw export taking a caller-owned buffer and its size; the overload below supplies a
        /// 200-character array.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetLastErrorString", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_GetLastErrorString([Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 200)] char[] szError, Int64 buffSize);
        /// <summary>
        /// Returns the last error text, or an empty string when the export does not report success.
        /// </summary>
        public static string ANPR_VS_GetLastErrorString()
        {
            // The 200 here must match the size passed on the next line so the library never writes
            // past the array.
            char[] szError = new char[200];
            if (ANPR_VS_RESULT_SUCCESS == ANPR_VS_GetLastErrorString(szError, 200))
            {
                return AnprUtils.CharArraytoString(szError);
            }
            return "";
        }

        #region Polymorfic Methods
        /// <summary>
        /// The library writes a new lane handle into pLane; that handle is the first argument of
        /// nearly every export below.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_CreateLane")]
        public static extern int ANPR_VS_CreateLane(ref IntPtr pLane);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_RemoveLane")]
        public static extern int ANPR_VS_RemoveLane(IntPtr pLane);

        /// <summary>
        /// CharSet.Unicode makes the path string marshal as UTF-16; the same holds for the URL,
        /// login and password strings of the camera exports below.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_Create_AVICamera", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_Create_AVICamera(IntPtr pLane, ANPR_VS_ConnectionCameraType CameraType, string szAVIPath);

        /// <summary>
        /// CameraType chooses whether the source is the lane's main recognition camera (0) or an
        /// extra camera (1).
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_Create_JPEG_IPCamera", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_Create_JPEG_IPCamera(IntPtr pLane, ANPR_VS_ConnectionCameraType CameraType, string szURL, string szUserLogin, string szUserPassword);

        /// <summary>
        /// The FromDialog variants take no strings, so they have no CharSet setting.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_Create_IPCamera_ByURL_FromDialog")]
        public static extern int ANPR_VS_Create_IPCamera_ByURL_FromDialog(IntPtr pLane, ANPR_VS_ConnectionCameraType CameraType);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_Create_MJPEG_IPCamera", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_Create_MJPEG_IPCamera(IntPtr pLane, ANPR_VS_ConnectionCameraType CameraType, string szURL, string szUserLogin, string szUserPassword);

        /// <summary>
        /// resolution takes an ANPR_VS_CameraResolution value from 0 to 3, marshalled as an int.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_Create_G8180_IPCamera", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_Create_G8180_IPCamera(IntPtr pLane, ANPR_VS_ConnectionCameraType CameraType, string szURL, string szUserLogin, string szUserPassword, ANPR_VS_CameraResolution resolution);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_Create_G8180_IPCamera_FromDialog")]
        public static extern int ANPR_VS_Create_G8180_IPCamera_FromDialog(IntPtr pLane, ANPR_VS_ConnectionCameraType CameraType);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_Create_HI3512_IPCamera", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_Create_HI3512_IPCamera(IntPtr pLane, ANPR_VS_ConnectionCameraType CameraType, string szURL, string szUserLogin, string szUserPassword, ANPR_VS_CameraResolution resolution);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_Create_HI3512_IPCamera_FromDialog")]
        public static extern int ANPR_VS_Create_HI3512_IPCamera_FromDialog(IntPtr pLane, ANPR_VS_ConnectionCameraType CameraType);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_Create_RTSP_IPCamera", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_Create_RTSP_IPCamera(IntPtr pLane, ANPR_VS_ConnectionCameraType CameraType, string szURL, string szUserLogin, string szUserPassword);


        /// <summary>
        /// Takes only the lane handle and removes that lane's extra camera.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_RemoveExtraCamera")]
        public static extern int ANPR_VS_RemoveExtraCamera(IntPtr pLane);


        /// <summary>
        /// The delegate is marshalled to a native function pointer; the caller must keep the
        /// delegate referenced for as long as the library may call it, or the garbage collector can
        /// collect it.
        /// </summary>
        [DllImport("ANPR_VS.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ANPR_VS_CreateGraph")]
        public static extern int ANPR_VS_CreateGraph(IntPtr pLane, OnRecognationCallback pOnRecognationCallback, IntPtr pObject);

        /// <summary>
        /// Same as ANPR_VS_CreateGraph, plus an owner window handle and a RECT passed in and out,
        /// so the library can read the requested position and write back the one it used.
        /// </summary>
        [DllImport("ANPR_VS.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ANPR_VS_CreateGraphWithWindow")]
        public static extern int ANPR_VS_CreateGraphWithWindow(IntPtr pLane, OnRecognationCallback pOnRecognationCallback, IntPtr pObject, IntPtr pOwnerHwnd, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref RECT WindowPosition);


        /// <summary>
        /// Start and stop take only the lane handle.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_StartLane")]
        public static extern int ANPR_VS_StartLane(IntPtr pLane);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_StopLane")]
        public static extern int ANPR_VS_StopLane(IntPtr pLane);
        #endregion


        /// <summary>
        /// Takes the country short name as a UTF-16 string.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetCountry", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_SetCountry(IntPtr pLane, string szCountryShortName);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetCountry", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_GetCountry(IntPtr pLane, [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 200)] char[] szCountryShortName, int buffSize);
        /// <summary>
        /// Returns the lane's country short name, or an empty string on any non-success result.
        /// </summary>
        public static string ANPR_VS_GetCountry(IntPtr pLane)
        {
            char[] szCountry = new char[200];
            if (ANPR_VS_RESULT_SUCCESS == ANPR_VS_GetCountry(pLane, szCountry, 200))
            {
                return AnprUtils.CharArraytoString(szCountry);
            }
            return "";
        }

        /// <summary>
        /// The crop region uses the same four-corner quad as recognition results; the setter sends
        /// it in only, while the getter below marshals it in and out so the library can fill it.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetCropRegion")]
        public static extern int ANPR_VS_SetCropRegion(IntPtr pLane, [In, MarshalAs(UnmanagedType.LPStruct)]ref ANPR_VS_PlateQuad CropRegion);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetCropRegion")]
        public static extern int ANPR_VS_GetCropRegion(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref ANPR_VS_PlateQuad CropRegion);

        /// <summary>
        /// Minimum and maximum are passed as a pair; the getter below returns both through ref
        /// ints.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetCharacterHeight")]
        public static extern int ANPR_VS_SetCharacterHeight(IntPtr pLane, int MinCharacterHeight, int MaxCharacterHeight);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetCharacterHeight")]
        public static extern int ANPR_VS_GetCharacterHeight(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int MinCharacterHeight, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int MaxCharacterHeight);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetPlateWidth")]
        public static extern int ANPR_VS_SetPlateWidth(IntPtr pLane, int MinPlateWidth, int MaxPlateWidth);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetPlateWidth")]
        public static extern int ANPR_VS_GetPlateWidth(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int MinPlateWidth, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int MaxPlateWidth);

        /// <summary>
        /// Parameters named AsBool take 0 for false and nonzero for true, as the int marshalling
        /// shows; the same holds for the BoolValue setters below.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetMotionDetectionParams")]
        public static extern int ANPR_VS_SetMotionDetectionParams(IntPtr pLane, int UseMotionDetectionAsBool, int MotionDetectionVisualizationAsBool, int MotionDetectionRadius, int MotionDetectionThreshold);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetMotionDetectionParams")]
        public static extern int ANPR_VS_GetMotionDetectionParams(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int UseMotionDetectionAsBool, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int MotionDetectionVisualizationAsBool, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int MotionDetectionRadius, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int MotionDetectionThreshold);

        /// <summary>
        /// Takes a timeout and four edge deltas; the getter below returns all five through ref
        /// ints.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetIgnorationsParams")]
        public static extern int ANPR_VS_SetIgnorationsParams(IntPtr pLane, int IgnorationTimeout, int IgnorationLeftDelta, int IgnorationRightDelta, int IgnorationUpDelta, int IgnorationDownDelta);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetIgnorationsParams")]
        public static extern int ANPR_VS_GetIgnorationsParams(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int IgnorationTimeout, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int IgnorationLeftDelta, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int IgnorationRightDelta, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int IgnorationUpDelta, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int IgnorationDownDelta);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetSearchWhiteOnBlack")]
        public static extern int ANPR_VS_SetSearchWhiteOnBlack(IntPtr pLane, int BoolValue);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetSearchWhiteOnBlack")]
        public static extern int ANPR_VS_GetSearchWhiteOnBlack(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int BoolValue);

        /// <summary>
        /// Form1 passes 1 here right after creating the lane and closes itself if the call fails.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetAllowLowConfidence")]
        public static extern int ANPR_VS_SetAllowLowConfidence(IntPtr pLane, int BoolValue);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetAllowLowConfidence")]
        public static extern int ANPR_VS_GetAllowLowConfidence(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int BoolValue);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetSearch2Rows")]
        public static extern int ANPR_VS_SetSearch2Rows(IntPtr pLane, int BoolValue);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetSearch2Rows")]
        public static extern int ANPR_VS_GetSearch2Rows(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int BoolValue);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetUseWildcardCharacter")]
        public static extern int ANPR_VS_SetUseWildcardCharacter(IntPtr pLane, int BoolValue);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetUseWildcardCharacter")]
        public static extern int ANPR_VS_GetUseWildcardCharacter(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int BoolValue);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetSearchPlateType")]
        public static extern int ANPR_VS_SetSearchPlateType(IntPtr pLane, int BoolValue);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetSearchPlateType")]
        public static extern int ANPR_VS_GetSearchPlateType(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int BoolValue);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetAcceptPrivatePlates")]
        public static extern int ANPR_VS_SetAcceptPrivatePlates(IntPtr pLane, int BoolValue);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetAcceptPrivatePlates")]
        public static extern int ANPR_VS_GetAcceptPrivatePlates(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int BoolValue);

        /// <summary>
        /// Takes an ANPR_VS_CharacterQuality value from ANPR_VS_Wildcard (0) to ANPR_VS_Absolute
        /// (5), marshalled as an int.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetQualityLevel")]
        public static extern int ANPR_VS_SetQualityLevel(IntPtr pLane, ANPR_VS_CharacterQuality value);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetQualityLevel")]
        public static extern int ANPR_VS_GetQualityLevel(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref ANPR_VS_CharacterQuality value);

        /// <summary>
        /// The accumulation count and expiry frame count setters each take one int; their getters
        /// return it through a ref int.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetMinAccumulationCount")]
        public static extern int ANPR_VS_SetMinAccumulationCount(IntPtr pLane, int Value);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetMinAccumulationCount")]
        public static extern int ANPR_VS_GetMinAccumulationCount(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int Value);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_SetAccumulationExpiryFrameCount")]
        public static extern int ANPR_VS_SetAccumulationExpiryFrameCount(IntPtr pLane, int Value);

        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetAccumulationExpiryFrameCount")]
        public static extern int ANPR_VS_GetAccumulationExpiryFrameCount(IntPtr pLane, [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref int Value);

        /// <summary>
        /// Form1 passes the file name chosen in its open dialog as szAVIPath and reads rr
        /// afterwards: the plate text and its quad on 1, nothing on 0, an error on a negative
        /// result.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_RecognizeImage", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_RecognizeImage(IntPtr pLane, string szAVIPath,
            [In, Out, MarshalAs(UnmanagedType.LPStruct)]ref ANPR_VS_RecognationResult rr);


        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_GetLaneName", CharSet = CharSet.Unicode)]
        public static extern int ANPR_VS_GetLaneName(IntPtr pLane, [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 200)] char[] szOutLaneName, int buffSize);
        /// <summary>
        /// Returns the lane's name, or an empty string when the export does not report success.
        /// </summary>
        public static string ANPR_VS_GetLaneName(IntPtr pLane)
        {
            char[] szLaneName = new char[200];
            if (ANPR_VS_RESULT_SUCCESS == ANPR_VS_GetLaneName(pLane, szLaneName, 200))
            {
                return AnprUtils.CharArraytoString(szLaneName);
            }
            return "";
        }

        /// <summary>
        /// Takes two lane handles: the lane that already has the camera and the lane to add it to.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_CopyCameraToNewLane")]
        public static extern int ANPR_VS_CopyCameraToNewLane(IntPtr pLaneWithCamera, IntPtr pAddCameraToThisLane);

        /// <summary>
        /// Takes only the lane handle; the graph window comes from ANPR_VS_CreateGraphWithWindow.
        /// </summary>
        [DllImport("ANPR_VS.dll", EntryPoint = "ANPR_VS_RepaintGraphWindow")]
        public static extern int ANPR_VS_RepaintGraphWindow(IntPtr pLaneWithCamera);

    }
}
