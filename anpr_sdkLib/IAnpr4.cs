/*
 * Extends IAnpr3 as a dual COM interface and repeats FindPlate and RecognizePlate with the same
 * signatures and DispIds as its base.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
     ComImport, Guid("5840F02D-03BD-4BBA-B9A5-D645F8EB4CA7")]
    public interface IAnpr4 : IAnpr3
    {
        /// <summary>
        /// Both methods are extern with InternalCall, so each call goes straight to the COM object
        /// behind the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020024)]
        void FindPlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [MarshalAs(UnmanagedType.Interface)] out IPlateQuads pQuads);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020025)]
        void RecognizePlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad,
            [MarshalAs(UnmanagedType.Interface)] out IRecognitionResult pResult);
    }
}
