/*
 * Wraps a native UART descriptor record, giving get and set access to its fields through
 * libm2kPINVOKE. The public constructor creates and owns a record, which Dispose or the finalizer
 * deletes once. Each accessor rethrows any exception the native call left pending. The extra field
 * is an untyped native pointer handed out through non-owning wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class uart_desc : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native record or only drops the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal uart_desc(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps null to a zero handle, so extra can be set to null through the same path.
  /// </summary>
  internal static HandleRef getCPtr(uart_desc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~uart_desc() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking makes the handle check and delete one step for concurrent Dispose calls.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Runs only for an owned record. The flag was cleared just before, so a retry will not
          // delete again.
          libm2kPINVOKE.delete_uart_desc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte device_id {
    set {
      libm2kPINVOKE.uart_desc_device_id_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libm2kPINVOKE.uart_desc_device_id_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint baud_rate {
    set {
      libm2kPINVOKE.uart_desc_baud_rate_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libm2kPINVOKE.uart_desc_baud_rate_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_void extra {
    set {
      libm2kPINVOKE.uart_desc_extra_set(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.uart_desc_extra_get(swigCPtr);
      // Builds a new non-owning wrapper on each read, or returns null for a zero pointer, so
      // disposing the result leaves the native data alone.
      SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a native record owned by this wrapper. A native failure throws here before the object
  /// is returned.
  /// </summary>
  public uart_desc() : this(libm2kPINVOKE.new_uart_desc(), true) {
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

}
