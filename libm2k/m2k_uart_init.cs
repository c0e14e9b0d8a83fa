/*
 * Wraps a native UART initialisation record and exposes its fields as properties backed by
 * libm2kPINVOKE calls. Records made by the public constructor are owned and deleted on Dispose or
 * finalization. Pointers adopted through the internal constructor are deleted only if true was
 * passed. Every accessor rethrows any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

public class m2k_uart_init : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag checked by Dispose. It is false for pointers adopted without ownership.
  /// </summary>
  protected bool swigCMemOwn;

  internal m2k_uart_init(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so passing a null wrapper into a native call needs no special
  /// case.
  /// </summary>
  internal static HandleRef getCPtr(m2k_uart_init obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~m2k_uart_init() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps concurrent Dispose calls from both seeing a live handle and deleting twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before the delete means a repeat Dispose skips it, even if the
          // delete throws.
          swigCMemOwn = false;
          libm2kPINVOKE.delete_m2k_uart_init(swigCPtr);
        }
        // After this the handle is zero, and any further Dispose returns without doing anything.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uart_parity parity {
    set {
      libm2kPINVOKE.m2k_uart_init_parity_set(swigCPtr, (int)value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uart_parity ret = (uart_parity)libm2kPINVOKE.m2k_uart_init_parity_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte bits_number {
    set {
      libm2kPINVOKE.m2k_uart_init_bits_number_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libm2kPINVOKE.m2k_uart_init_bits_number_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uart_stop_bits stop_bits {
    set {
      // The stop_bits enum is sent as an int without any range check; the getter casts whatever
      // int comes back.
      libm2kPINVOKE.m2k_uart_init_stop_bits_set(swigCPtr, (int)value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uart_stop_bits ret = (uart_stop_bits)libm2kPINVOKE.m2k_uart_init_stop_bits_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public M2k context {
    set {
      libm2kPINVOKE.m2k_uart_init_context_set(swigCPtr, M2k.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.m2k_uart_init_context_get(swigCPtr);
      // Returns a new non-owning M2k on each read, or null for a zero pointer, so the context's
      // lifetime stays with its owner.
      M2k ret = (cPtr == IntPtr.Zero) ? null : new M2k(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a native record owned by this wrapper. A pending native exception is thrown before the
  /// constructor returns.
  /// </summary>
  public m2k_uart_init() : this(libm2kPINVOKE.new_m2k_uart_init(), true) {
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

}
