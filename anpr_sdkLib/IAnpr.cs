/*
 * Declares the root COM interface for finding plates in an AnprImage and recognizing one found
 * plate, with both calls made in native code through runtime interop.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Base of the chain. Method order sets the vtable slots and must match the native layout.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
     Guid("4810DEAA-9536-4809-B619-B5087E50CB54")]
    public interface IAnpr
    {
        /// <summary>
        /// DispId 0x60020024 is reused unchanged for FindPlate by every derived interface and by
        /// AnprClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020024)]
        void FindPlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [MarshalAs(UnmanagedType.Interface)] out IPlateQuads pQuads);

        /// <summary>
        /// Takes one PlateQuad with its image, and hands back the result only through the out
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020025)]
        void RecognizePlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad,
            [MarshalAs(UnmanagedType.Interface)] out IRecognitionResult pResult);
    }
}
