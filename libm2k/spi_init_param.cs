/*
 * Wraps a native SPI initialisation parameter record, exposing its fields through libm2kPINVOKE.
 * Ownership follows the constructor used, and Dispose deletes only an owned record, at most once.
 * The constructor checks for a pending native exception; the property accessors call native code
 * without that check. The extra field links to an m2k_spi_init record.
 */
using System;
using System.Runtime.InteropServices;

public class spi_init_param : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Dispose deletes the native record only while this is true.
  /// </summary>
  protected bool swigCMemOwn;

  internal spi_init_param(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null gives a zero handle; the extra setter relies on this when given null.
  /// </summary>
  internal static HandleRef getCPtr(spi_init_param obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~spi_init_param() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises Dispose, so the record is deleted at most once even with concurrent
    // calls.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_spi_init_param(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint max_speed_hz {
    set {
      libm2kPINVOKE.spi_init_param_max_speed_hz_set(swigCPtr, value);
    } 
    get {
      uint ret = libm2kPINVOKE.spi_init_param_max_speed_hz_get(swigCPtr);
      return ret;
    } 
  }

  public byte chip_select {
    set {
      libm2kPINVOKE.spi_init_param_chip_select_set(swigCPtr, value);
    } 
    get {
      byte ret = libm2kPINVOKE.spi_init_param_chip_select_get(swigCPtr);
      return ret;
    } 
  }

  public spi_mode mode {
    set {
      // The enum is passed as an int with no range check.
      libm2kPINVOKE.spi_init_param_mode_set(swigCPtr, (int)value);
    } 
    get {
      spi_mode ret = (spi_mode)libm2kPINVOKE.spi_init_param_mode_get(swigCPtr);
      return ret;
    } 
  }

  public m2k_spi_init extra {
    set {
      libm2kPINVOKE.spi_init_param_extra_set(swigCPtr, m2k_spi_init.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.spi_init_param_extra_get(swigCPtr);
      // The m2k_spi_init wrapper is built with false, so disposing it does not delete the native
      // record, and each read returns a new wrapper.
      m2k_spi_init ret = (cPtr == IntPtr.Zero) ? null : new m2k_spi_init(cPtr, false);
      return ret;
    } 
  }

  public spi_init_param() : this(libm2kPINVOKE.new_spi_init_param(), true) {
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

}
