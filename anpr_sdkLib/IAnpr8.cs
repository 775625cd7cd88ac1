/*
 * Extends IAnpr7 as a dual COM interface and redeclares FindPlate and RecognizePlate; IAnpr10
 * repeats the same pair and adds PostImage.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
     Guid("A091C587-F638-4E0B-9C0B-C414B70436D7")]
    public interface IAnpr8 : IAnpr7
    {
        [DispId(0x60020024), MethodImpl(MethodImplOptions.InternalCall)]
        void FindPlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [MarshalAs(UnmanagedType.Interface)] out IPlateQuads pQuads);

        /// <summary>
        /// The out result is an IRecognitionResult, the same type IAnprEvents.OnRecognition passes
        /// to its sink.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020025)]
        void RecognizePlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad,
            [MarshalAs(UnmanagedType.Interface)] out IRecognitionResult pResult);
    }
}
