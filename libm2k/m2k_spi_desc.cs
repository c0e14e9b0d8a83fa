/*
 * Wraps a native SPI descriptor record so managed code can read and write its fields through
 * libm2kPINVOKE. The public constructor asks for a fresh native record and owns it. The internal
 * constructor adopts an existing pointer with whatever ownership the caller passes. Each property
 * accessor forwards to a native getter or setter and then rethrows any exception the native side
 * left pending. Dispose, called directly or from the finalizer, frees the native record at most
 * once, and only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class m2k_spi_desc : IDisposable {
  /// <summary>
  /// Native pointer for this wrapper. HandleRef keeps the wrapper from being collected while a
  /// native call that receives it is still running. Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must free the native record; the wrappers that property getters
  /// build from returned pointers pass false.
  /// </summary>
  protected bool swigCMemOwn;

  internal m2k_spi_desc(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so null can be passed through to native setters without
  /// a separate check.
  /// </summary>
  internal static HandleRef getCPtr(m2k_spi_desc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~m2k_spi_desc() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes the check, clear and delete one step, so concurrent Dispose calls cannot free
    // the record twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so a later Dispose will not delete again
          // even if this call throws.
          swigCMemOwn = false;
          libm2kPINVOKE.delete_m2k_spi_desc(swigCPtr);
        }
        // Zeroing the handle turns any repeated Dispose into a no-op. A non-owning wrapper also
        // reaches this line and simply drops the pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte clock {
    set {
      // The native write runs first and the pending-exception slot is checked afterwards, so a
      // native failure is thrown here instead of being silently lost.
      libm2kPINVOKE.m2k_spi_desc_clock_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libm2kPINVOKE.m2k_spi_desc_clock_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte mosi {
    set {
      libm2kPINVOKE.m2k_spi_desc_mosi_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libm2kPINVOKE.m2k_spi_desc_mosi_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte miso {
    set {
      libm2kPINVOKE.m2k_spi_desc_miso_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libm2kPINVOKE.m2k_spi_desc_miso_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bit_numbering bit_numbering {
    set {
      // Enum values cross as plain ints with no range check, so an int outside the declared
      // members becomes an unnamed bit_numbering value rather than an error.
      libm2kPINVOKE.m2k_spi_desc_bit_numbering_set(swigCPtr, (int)value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bit_numbering ret = (bit_numbering)libm2kPINVOKE.m2k_spi_desc_bit_numbering_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public cs_polarity cs_polarity {
    set {
      libm2kPINVOKE.m2k_spi_desc_cs_polarity_set(swigCPtr, (int)value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      cs_polarity ret = (cs_polarity)libm2kPINVOKE.m2k_spi_desc_cs_polarity_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public M2k context {
    set {
      libm2kPINVOKE.m2k_spi_desc_context_set(swigCPtr, M2k.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.m2k_spi_desc_context_get(swigCPtr);
      // Every read builds a new non-owning M2k wrapper, so two reads give distinct objects for the
      // same native pointer, and disposing one never frees the context. A zero pointer yields
      // null.
      M2k ret = (cPtr == IntPtr.Zero) ? null : new M2k(cPtr, false);
      // The check runs after the wrapper is built, so a native failure still throws rather than
      // returning that wrapper.
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public M2kDigital digital {
    set {
      libm2kPINVOKE.m2k_spi_desc_digital_set(swigCPtr, M2kDigital.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.m2k_spi_desc_digital_get(swigCPtr);
      M2kDigital ret = (cPtr == IntPtr.Zero) ? null : new M2kDigital(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint sample_rate {
    set {
      libm2kPINVOKE.m2k_spi_desc_sample_rate_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libm2kPINVOKE.m2k_spi_desc_sample_rate_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Passing true makes this wrapper the owner, so Dispose or finalization later deletes the record
  /// created here.
  /// </summary>
  public m2k_spi_desc() : this(libm2kPINVOKE.new_m2k_spi_desc(), true) {
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

}
