/*
 * Wraps a native SPI initialisation record and gives managed code get and set access to its fields
 * through libm2kPINVOKE. A record made with the public constructor is owned by this wrapper and
 * freed on Dispose or finalization. A record adopted through the internal constructor with false,
 * as spi_init_param.extra does, is left for its owner to free. Each accessor rethrows any
 * exception the native call left pending.
 */
using System;
using System.Runtime.InteropServices;

public class m2k_spi_init : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument. Dispose clears it before deleting, so the delete runs at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal m2k_spi_init(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, letting setters such as spi_init_param.extra accept null.
  /// </summary>
  internal static HandleRef getCPtr(m2k_spi_init obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~m2k_spi_init() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Finalization is suppressed only after Dispose(true) has released the record, since the
    // finalizer then has nothing left to do.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking serialises Dispose calls, so the handle check and the delete cannot interleave
    // across threads.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared first, so a second pass through Dispose skips the delete even if
          // this call throws.
          swigCMemOwn = false;
          libm2kPINVOKE.delete_m2k_spi_init(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte clock {
    set {
      libm2kPINVOKE.m2k_spi_init_clock_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libm2kPINVOKE.m2k_spi_init_clock_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte mosi {
    set {
      libm2kPINVOKE.m2k_spi_init_mosi_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libm2kPINVOKE.m2k_spi_init_mosi_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte miso {
    set {
      libm2kPINVOKE.m2k_spi_init_miso_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libm2kPINVOKE.m2k_spi_init_miso_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bit_numbering bit_numbering {
    set {
      libm2kPINVOKE.m2k_spi_init_bit_numbering_set(swigCPtr, (int)value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bit_numbering ret = (bit_numbering)libm2kPINVOKE.m2k_spi_init_bit_numbering_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public cs_polarity cs_polarity {
    set {
      // The enum is cast to int with no validation, so any value, including one outside the
      // declared members, reaches the native record unchanged.
      libm2kPINVOKE.m2k_spi_init_cs_polarity_set(swigCPtr, (int)value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      cs_polarity ret = (cs_polarity)libm2kPINVOKE.m2k_spi_init_cs_polarity_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public M2k context {
    set {
      libm2kPINVOKE.m2k_spi_init_context_set(swigCPtr, M2k.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.m2k_spi_init_context_get(swigCPtr);
      // A fresh non-owning M2k wrapper is created on each read; comparing two reads by reference
      // gives false, and disposing either leaves the native context alone.
      M2k ret = (cPtr == IntPtr.Zero) ? null : new M2k(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a new native record. A failure reported by the native side is thrown here,
  /// before the object can be used.
  /// </summary>
  public m2k_spi_init() : this(libm2kPINVOKE.new_m2k_spi_init(), true) {
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

}
