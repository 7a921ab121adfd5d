/*
 * Declares the IViewObject COM interface and its IID, so a COM object can be cast to it and asked
 * to draw itself into a device context.
 */
using System;
using System.Runtime.InteropServices;

namespace SnapLibrary
{
    internal static class UnsafeNativeMethods
    {
        public static Guid IID_IViewObject = new Guid("0000010d-0000-0000-C000-000000000046");

        [ComImport, Guid("0000010d-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IViewObject
        {
            /// <summary>
            /// Only Draw is declared; as the first method after IUnknown, it lines up with the
            /// native vtable slot.
            /// </summary>
            void Draw(int dwDrawAspect, int lindex, IntPtr pvAspect, [MarshalAs(UnmanagedType.IUnknown)] object ptd, IntPtr hdcTargetDev, IntPtr hdcDraw, [In] NativeMethods.COMRECT lprcBounds, [In] NativeMethods.COMRECT lprcWBounds, IntPtr pfnContinue, int dwContinue);
        }
    }
}
