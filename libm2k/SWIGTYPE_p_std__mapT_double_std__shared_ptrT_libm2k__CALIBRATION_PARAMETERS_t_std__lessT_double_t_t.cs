/*
 * Opaque holder for a native pointer that can only be handed back to native calls. It offers no
 * members for reading the data behind it.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__mapT_double_std__shared_ptrT_libm2k__CALIBRATION_PARAMETERS_t_std__lessT_double_t_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// Stores the pointer as a HandleRef tied to this wrapper. The flag is ignored, and nothing here
  /// frees what the pointer refers to.
  /// </summary>
  internal SWIGTYPE_p_std__mapT_double_std__shared_ptrT_libm2k__CALIBRATION_PARAMETERS_t_std__lessT_double_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__mapT_double_std__shared_ptrT_libm2k__CALIBRATION_PARAMETERS_t_std__lessT_double_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__mapT_double_std__shared_ptrT_libm2k__CALIBRATION_PARAMETERS_t_std__lessT_double_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
