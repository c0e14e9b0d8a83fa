/*
 * Wraps a native SPI descriptor record, giving get and set access to its fields through
 * libm2kPINVOKE. The public constructor owns the record it creates, and Dispose or the finalizer
 * deletes it once. Each accessor throws any exception the native call left pending. The extra
 * field is an untyped native pointer exposed through a non-owning wrapper.
 */
using System;
using System.Runtime.InteropServices;

public class spi_desc : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose only zeroes the handle and leaves the native record alive.
  /// </summary>
  protected bool swigCMemOwn;

  internal spi_desc(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle, which is what the extra setter receives for a null value.
  /// </summary>
  internal static HandleRef getCPtr(spi_desc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~spi_desc() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the record is already disposed or was never set, so the whole block is
      // skipped.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_spi_desc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint max_speed_hz {
    set {
      libm2kPINVOKE.spi_desc_max_speed_hz_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libm2kPINVOKE.spi_desc_max_speed_hz_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte chip_select {
    set {
      libm2kPINVOKE.spi_desc_chip_select_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libm2kPINVOKE.spi_desc_chip_select_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public spi_mode mode {
    set {
      // The mode is cast to int with no validation, and the getter casts the returned int back the
      // same way.
      libm2kPINVOKE.spi_desc_mode_set(swigCPtr, (int)value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      spi_mode ret = (spi_mode)libm2kPINVOKE.spi_desc_mode_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_void extra {
    set {
      libm2kPINVOKE.spi_desc_extra_set(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.spi_desc_extra_get(swigCPtr);
      // The untyped pointer is wrapped without ownership, and a new wrapper is made on each read;
      // a zero pointer yields null.
      SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The new record is owned here and deleted on Dispose or finalization.
  /// </summary>
  public spi_desc() : this(libm2kPINVOKE.new_spi_desc(), true) {
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

}
