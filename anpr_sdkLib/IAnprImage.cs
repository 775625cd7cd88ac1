/*
 * A dual COM interface for an image object: it loads and saves by file name, marshalled as a BSTR,
 * or by COM stream, and offers ToRGB with no arguments. Its DispIds run from 0x6002000A to
 * 0x6002000E in declaration order and match those in AnprImageClass.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
     Guid("DF502E5F-FD16-47AB-9702-82783DD401C4")]
    public interface IAnprImage
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000A)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string filename);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000B)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string filename);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000C)]
        void LoadFromStream([In, MarshalAs(UnmanagedType.Interface)] UCOMIStream stream);

        [DispId(0x6002000D), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToStream([In, MarshalAs(UnmanagedType.Interface)] UCOMIStream stream);

        [DispId(0x6002000E), MethodImpl(MethodImplOptions.InternalCall)]
        void ToRGB();
    }
}
