/*
 * A dual COM interface, callable by vtable or by IDispatch, that extends IAnpr9 and redeclares
 * FindPlate and RecognizePlate with the same DispIds as in IAnpr2 through IAnpr8.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
     Guid("3A2E6CD6-5D1D-42F1-A66C-23B34CE72657")]
    public interface IAnpr10 : IAnpr9
    {
        [DispId(0x60020024), MethodImpl(MethodImplOptions.InternalCall)]
        void FindPlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [MarshalAs(UnmanagedType.Interface)] out IPlateQuads pQuads);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020025)]
        void RecognizePlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad,
            [MarshalAs(UnmanagedType.Interface)] out IRecognitionResult pResult);

        /// <summary>
        /// PostImage is declared here and in AnprClass but in none of IAnpr2 through IAnpr8; it
        /// takes an image, a PlateQuad and a timestamp and returns nothing.
        /// </summary>
        [DispId(0x600A0000), MethodImpl(MethodImplOptions.InternalCall)]
        void PostImage([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad, [In] DateTime Timestamp);
    }
}
