/*
 * Converts a Rectangle into a sequential four-int rectangle (left, top, right, bottom) that can be
 * passed to native COM drawing calls.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace SnapLibrary
{
    internal static class NativeMethods
    {
        [StructLayout(LayoutKind.Sequential)]
        public class COMRECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            /// <summary>
            /// Right and Bottom are edges, not sizes, so Rectangle(5, 5, 10, 10) yields right 15
            /// and bottom 15.
            /// </summary>
            public COMRECT(Rectangle r)
            {
                left = r.X;
                top = r.Y;
                right = r.Right;
                bottom = r.Bottom;
            }
        }
    }
}
