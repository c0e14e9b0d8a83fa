/*
 * Wraps a native UART descriptor record, giving managed get and set access to its fields through
 * libm2kPINVOKE. The public constructor allocates an owned record. The internal constructor adopts
 * a pointer with the ownership passed in. Dispose, or the finalizer when Dispose was never called,
 * deletes the record only if this wrapper owns it, then zeroes the handle. Each accessor checks
 * for a pending native exception after the call and throws it, so errors appear at the property
 * access that caused them.
 */
using System;
using System.Runtime.InteropServices;

public class m2k_uart_desc : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native record. Wrappers built inside the context and
  /// digital getters pass false.
  /// </summary>
  protected bool swigCMemOwn;

  internal m2k_uart_desc(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the raw handle. A null wrapper becomes a zero handle instead of a
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(m2k_uart_desc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~m2k_uart_desc() {
    Dispose(false);
  }

  public void Dispose() {
    // Dispose(true) runs before SuppressFinalize, so the record is freed before the finalizer is
    // cancelled.
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Guards the check-and-delete, so two threads disposing together cannot both delete the
    // record.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so that a failing delete is not retried by a later Dispose.
          swigCMemOwn = false;
          libm2kPINVOKE.delete_m2k_uart_desc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uart_parity parity {
    set {
      // uart_parity crosses as an int. Neither direction checks the range, so an undeclared value
      // passes through unchanged.
      libm2kPINVOKE.m2k_uart_desc_parity_set(swigCPtr, (int)value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uart_parity ret = (uart_parity)libm2kPINVOKE.m2k_uart_desc_parity_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte bits_number {
    set {
      // Any byte from 0 to 255 is accepted here; no limit is enforced on the managed side.
      libm2kPINVOKE.m2k_uart_desc_bits_number_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libm2kPINVOKE.m2k_uart_desc_bits_number_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uart_stop_bits stop_bits {
    set {
      libm2kPINVOKE.m2k_uart_desc_stop_bits_set(swigCPtr, (int)value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uart_stop_bits ret = (uart_stop_bits)libm2kPINVOKE.m2k_uart_desc_stop_bits_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public M2k context {
    set {
      libm2kPINVOKE.m2k_uart_desc_context_set(swigCPtr, M2k.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.m2k_uart_desc_context_get(swigCPtr);
      // Each read wraps the returned pointer in a new non-owning M2k, or returns null for a zero
      // pointer, so disposing the result never deletes the context.
      M2k ret = (cPtr == IntPtr.Zero) ? null : new M2k(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public M2kDigital digital {
    set {
      libm2kPINVOKE.m2k_uart_desc_digital_set(swigCPtr, M2kDigital.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.m2k_uart_desc_digital_get(swigCPtr);
      // Same non-owning wrapping as context: a new M2kDigital on every read, and null when the
      // native pointer is zero.
      M2kDigital ret = (cPtr == IntPtr.Zero) ? null : new M2kDigital(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint sample_rate {
    set {
      libm2kPINVOKE.m2k_uart_desc_sample_rate_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libm2kPINVOKE.m2k_uart_desc_sample_rate_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint total_error_count {
    set {
      libm2kPINVOKE.m2k_uart_desc_total_error_count_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libm2kPINVOKE.m2k_uart_desc_total_error_count_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Passing true makes this wrapper own the new record, so it is deleted on Dispose or
  /// finalization.
  /// </summary>
  public m2k_uart_desc() : this(libm2kPINVOKE.new_m2k_uart_desc(), true) {
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

}
