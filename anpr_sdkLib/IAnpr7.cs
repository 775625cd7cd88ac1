/*
 * A dual COM interface derived from IAnpr6 that repeats FindPlate and RecognizePlate, keeping the
 * same parameter marshalling and DispIds as every other IAnprN.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface id used when the COM object is queried for IAnpr7.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
     ComImport, Guid("B3FA567A-B88D-4D85-A244-610E51811F5A")]
    public interface IAnpr7 : IAnpr6
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020024)]
        void FindPlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [MarshalAs(UnmanagedType.Interface)] out IPlateQuads pQuads);

        [DispId(0x60020025), MethodImpl(MethodImplOptions.InternalCall)]
        void RecognizePlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad,
            [MarshalAs(UnmanagedType.Interface)] out IRecognitionResult pResult);
    }
}
