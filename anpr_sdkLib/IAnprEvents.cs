/*
 * The dispatch-only callback interface that AnprClass names as its event source: a sink is called
 * by IDispatch with OnNpFound and an IPlateQuads, or OnRecognition and an IRecognitionResult,
 * matched by DispIds 1 and 2.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("BAB98F41-F544-4F8D-BE0E-39E69555D6D4"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAnprEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void OnNpFound([In, MarshalAs(UnmanagedType.Interface)] IPlateQuads plateQuads);

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void OnRecognition([In, MarshalAs(UnmanagedType.Interface)] IRecognitionResult recognitionResult);
    }
}
