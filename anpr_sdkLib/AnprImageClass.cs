/*
 * A creatable COM image object, identified by its Guid, whose five extern members go straight to
 * the COM object: loading and saving by file name or by COM stream, and ToRGB. With ClassInterface
 * None, COM clients see only the implemented interfaces, and each DispId matches the one in
 * IAnprImage.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate),
     Guid("C2E63DBD-7A21-4DBC-B3AA-F6C64EF721B5"), ComImport]
    public class AnprImageClass : IAnprImage, AnprImage
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000A)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string filename);

        [DispId(0x6002000B), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string filename);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000C)]
        public virtual extern void LoadFromStream(
            [In, MarshalAs(UnmanagedType.Interface)] UCOMIStream stream);

        [DispId(0x6002000D), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveToStream([In, MarshalAs(UnmanagedType.Interface)] UCOMIStream stream);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000E)]
        public virtual extern void ToRGB();
    }
}
