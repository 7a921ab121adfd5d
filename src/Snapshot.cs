using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace SnapLibrary
{
    public class Snapshot
    {
        public Bitmap TakeSnapshot(object pUnknown, Rectangle bmpRect)
        {
            if (pUnknown == null) return null;
            // Only COM objects can be queried for IViewObject, so anything else yields no bitmap.
            if (!Marshal.IsComObject(pUnknown)) return null;

            UnsafeNativeMethods.IViewObject viewObject = null;
            IntPtr viewPtr = IntPtr.Zero;

            // Create a Bitmap the same size as Rectangle
            Bitmap canvas = new Bitmap(bmpRect.Width, bmpRect.Height);
            // Get the Graphics object for the Bitmap to get the HDC for the Bitmap
            // Used to draw on to the bitmap
            Graphics canvasGraph = Graphics.FromImage(canvas);

            IntPtr unknownPtr = Marshal.GetIUnknownForObject(pUnknown);
            Marshal.QueryInterface(unknownPtr, ref UnsafeNativeMethods.IID_IViewObject, out viewPtr);
            Marshal.Release(unknownPtr);

            // Drawing through IViewObject may throw, so the failure is reported before rethrowing
            try
            {
                viewObject = Marshal.GetTypedObjectForIUnknown(viewPtr, typeof(UnsafeNativeMethods.IViewObject)) as UnsafeNativeMethods.IViewObject;
                Marshal.Release(viewPtr);
                // Aspect 1 asks for the content view and -1 for the whole object; the component
                // paints through the bitmap's device context into bmpRect.
                viewObject.Draw(1, -1, IntPtr.Zero, null, IntPtr.Zero, canvasGraph.GetHdc(), new NativeMethods.COMRECT(bmpRect), null, IntPtr.Zero, 0);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }

            canvasGraph.Dispose();
            // The caller owns the returned bitmap and must dispose it.
            return canvas;
        }
    }
}
