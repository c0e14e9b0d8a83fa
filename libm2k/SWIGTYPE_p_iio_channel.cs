/*
 * Holds a raw native pointer as a HandleRef without owning it. There is no Dispose or finalizer,
 * so nothing here frees the native object.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_iio_channel {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_iio_channel(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_iio_channel() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_iio_channel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
