/*
 * Extends IAnpr5 as a dual, dispatchable COM interface and redeclares FindPlate and RecognizePlate
 * with unchanged DispIds.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
     Guid("761D0F65-0BC7-4F5E-8499-BD4A5C9BB7D5"), ComImport]
    public interface IAnpr6 : IAnpr5
    {
        [DispId(0x60020024), MethodImpl(MethodImplOptions.InternalCall)]
        void FindPlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [MarshalAs(UnmanagedType.Interface)] out IPlateQuads pQuads);

        /// <summary>
        /// The image and quad go in as COM interface pointers, and the result comes back as one
        /// through the out parameter.
        /// </summary>
        [DispId(0x60020025), MethodImpl(MethodImplOptions.InternalCall)]
        void RecognizePlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad,
            [MarshalAs(UnmanagedType.Interface)] out IRecognitionResult pResult);
    }
}
