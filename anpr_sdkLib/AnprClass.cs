/*
 * A creatable COM class, identified by its Guid, whose FindPlate, RecognizePlate and PostImage
 * calls go straight to the COM object, since each is extern with InternalCall. It names
 * IAnprEvents as its event source interface and exposes that interface's two callbacks as .NET
 * events.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ComSourceInterfaces("anpr_sdkLib.IAnprEvents\0\0"), ClassInterface(ClassInterfaceType.None),
     TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("6BF35B22-6FD4-478F-860C-71EA0C40C229")]
    public class AnprClass : IAnpr10, Anpr, IAnprEvents_Event
    {
        /// <summary>
        /// Keeps the DispId that FindPlate carries in every IAnprN interface, so dispatch callers
        /// use one id whichever interface they hold.
        /// </summary>
        [DispId(0x60020024), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FindPlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [MarshalAs(UnmanagedType.Interface)] out IPlateQuads pQuads);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020025)]
        public virtual extern void RecognizePlate([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad,
            [MarshalAs(UnmanagedType.Interface)] out IRecognitionResult pResult);

        [DispId(0x600A0000), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PostImage([In, MarshalAs(UnmanagedType.Interface)] AnprImage image,
            [In, MarshalAs(UnmanagedType.Interface)] PlateQuad pQuad, [In] DateTime Timestamp);

        /// <summary>
        /// The delegate's single IPlateQuads parameter matches the argument of
        /// IAnprEvents.OnNpFound.
        /// </summary>
        public virtual extern event IAnprEvents_OnNpFoundEventHandler OnNpFound;

        public virtual extern event IAnprEvents_OnRecognitionEventHandler OnRecognition;
    }
}
