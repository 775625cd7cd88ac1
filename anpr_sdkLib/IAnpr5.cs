/*
 * A dual COM interface deriving from IAnpr4, whose only members are FindPlate and RecognizePlate,
 * declared as in IAnpr2 with the same DispIds.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FNonExtensible states that the interface's dispatch members are fixed and none are added at
    /// run time.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
     ComImport, Guid("C809FC41-8439-43CB-BE0D-83BC358B2687")]
    public interface IAnpr5 : IAnpr4
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020024)]
        void FindPlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [MarshalAs(UnmanagedType.Interface)] out IPlateQuads pQuads);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020025)]
        void RecognizePlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad,
            [MarshalAs(UnmanagedType.Interface)] out IRecognitionResult pResult);
    }
}
