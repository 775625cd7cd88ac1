/*
 * A dual, non-extensible COM interface deriving from IAnpr2 that declares FindPlate and
 * RecognizePlate again with unchanged signatures and DispIds.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
     ComImport, Guid("BE7ECB59-7A69-43B4-9CBC-665019DE3C85")]
    public interface IAnpr3 : IAnpr2
    {
        [DispId(0x60020024), MethodImpl(MethodImplOptions.InternalCall)]
        void FindPlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [MarshalAs(UnmanagedType.Interface)] out IPlateQuads pQuads);

        /// <summary>
        /// RecognizePlate takes an image and one PlateQuad and returns an IRecognitionResult
        /// through its out parameter.
        /// </summary>
        [DispId(0x60020025), MethodImpl(MethodImplOptions.InternalCall)]
        void RecognizePlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad,
            [MarshalAs(UnmanagedType.Interface)] out IRecognitionResult pResult);
    }
}
