/*
 * Checks that TakeSnapshot gives null for null or non-COM input, and that for a COM object without
 * IViewObject it throws and leaves the reference count unchanged.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Xunit;

namespace SnapLibrary
{
    /// <summary>
    /// Serves only as the wrapper type for a plain managed object's IUnknown, which offers no
    /// IViewObject.
    /// </summary>
    [ComImport, Guid("6F2A1C3E-8D4B-4E7A-9B0C-1D2E3F405162")]
    class NoViewObject { }

    public class SnapshotTests
    {
        [Fact]
        public void GivesNullForNullAndNonComObjects()
        {
            Assert.Null(new Snapshot().TakeSnapshot(null, new Rectangle(0, 0, 10, 10)));
            Assert.Null(new Snapshot().TakeSnapshot("not COM", new Rectangle(0, 0, 10, 10)));
        }

        [Fact]
        public void RethrowsWhenComObjectOffersNoViewObject()
        {
            object com = Marshal.GetTypedObjectForIUnknown(Marshal.GetIUnknownForObject(new object()), typeof(NoViewObject));
            // GetIUnknownForObject adds one reference and Release removes it, so this reads the
            // count without changing it.
            int before = Marshal.Release(Marshal.GetIUnknownForObject(com));
            Assert.ThrowsAny<Exception>(() => new Snapshot().TakeSnapshot(com, new Rectangle(0, 0, 10, 10)));
            // Equal counts show the failing call released every reference it took.
            Assert.Equal(before, Marshal.Release(Marshal.GetIUnknownForObject(com)));
        }
    }
}
