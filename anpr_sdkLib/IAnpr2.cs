/*
 * A dual COM interface, callable by vtable or by IDispatch, that extends IAnpr and redeclares
 * FindPlate and RecognizePlate.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("55C785C1-6486-42D4-BDF8-D31477C00901"),
     TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IAnpr2 : IAnpr
    {
        /// <summary>
        /// FindPlate takes an image and hands back an IPlateQuads through its out parameter; its
        /// DispId is the same in every later IAnprN.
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
