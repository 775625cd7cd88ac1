/*
 * Declares the interface that adds PostImage to the plate-finding and recognition pair. PostImage
 * takes an image, a quad and a timestamp and returns no result of its own.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Redeclares the inherited pair first so their slots stay put. PostImage first appears here,
    /// in the third slot.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
     Guid("0ECD6B23-A6A4-426F-932E-A7BB184300CB")]
    public interface IAnpr9 : IAnpr8
    {
        /// <summary>
        /// Its DispId matches IAnpr.FindPlate, so late-bound calls reach one method through any
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020024)]
        void FindPlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [MarshalAs(UnmanagedType.Interface)] out IPlateQuads pQuads);

        /// <summary>
        /// A failing native HRESULT surfaces here as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020025)]
        void RecognizePlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad,
            [MarshalAs(UnmanagedType.Interface)] out IRecognitionResult pResult);

        /// <summary>
        /// With no out parameter, a failure is the only outcome the caller sees directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600A0000)]
        void PostImage([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad, [In] DateTime Timestamp);
    }
}
