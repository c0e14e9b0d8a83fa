/*
 * Passes a native pointer around without managing its lifetime. The constructor's bool is unused,
 * and a null wrapper yields a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorT_iio_buffer_p_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_iio_buffer_p_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_iio_buffer_p_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_iio_buffer_p_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
