/*
 * Wraps a native settings record behind a handle and exposes each of its fields as a property
 * whose accessors call straight into native code. Every property accessor and the public
 * constructor check for a pending native exception right after the call and rethrow it in C#.
 * Object-typed fields come back as fresh wrappers that do not own their native memory. The
 * SETTINGS instance itself frees its record only when it owns it.
 */
using System;
using System.Runtime.InteropServices;

/**
 * @file
 * @brief Contains @link libm2k_cs.SETTINGS SETTINGS @endlink struct
 */

/**
 * @brief SETTINGS struct used to keep track of the M2kAnalogIn/M2kLogicAnalyzer settings
 */
public class SETTINGS : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native record. The public constructor sets it, and the internal
  /// constructor takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;

  internal SETTINGS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SETTINGS obj) {
    // A null SETTINGS maps to a zero handle rather than throwing, so callers can pass a missing
    // object through to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SETTINGS() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero check make repeated or concurrent Dispose calls a no-op after the first.
  /// The ownership flag is cleared before the delete call, so the native record is freed at most
  /// once, and the handle is zeroed even when it was never owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_SETTINGS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public M2kConditionAnalog analog_condition {
    set {
      libm2kPINVOKE.SETTINGS_analog_condition_set(swigCPtr, M2kConditionAnalog.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.SETTINGS_analog_condition_get(swigCPtr);
      // The returned wrapper is built with ownership false, so disposing it never deletes the
      // native condition, and a zero pointer from native code yields null. Each read creates a new
      // wrapper object around the pointer.
      M2kConditionAnalog ret = (cPtr == IntPtr.Zero) ? null : new M2kConditionAnalog(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public M2kConditionDigital digital_condition {
    set {
      libm2kPINVOKE.SETTINGS_digital_condition_set(swigCPtr, M2kConditionDigital.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.SETTINGS_digital_condition_get(swigCPtr);
      M2kConditionDigital ret = (cPtr == IntPtr.Zero) ? null : new M2kConditionDigital(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public VectorI raw_level {
    set {
      libm2kPINVOKE.SETTINGS_raw_level_set(swigCPtr, VectorI.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.SETTINGS_raw_level_get(swigCPtr);
      VectorI ret = (cPtr == IntPtr.Zero) ? null : new VectorI(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public VectorD level {
    set {
      libm2kPINVOKE.SETTINGS_level_set(swigCPtr, VectorD.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.SETTINGS_level_get(swigCPtr);
      VectorD ret = (cPtr == IntPtr.Zero) ? null : new VectorD(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public VectorD hysteresis {
    set {
      libm2kPINVOKE.SETTINGS_hysteresis_set(swigCPtr, VectorD.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.SETTINGS_hysteresis_get(swigCPtr);
      VectorD ret = (cPtr == IntPtr.Zero) ? null : new VectorD(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public M2kModes mode {
    set {
      libm2kPINVOKE.SETTINGS_mode_set(swigCPtr, M2kModes.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.SETTINGS_mode_get(swigCPtr);
      M2kModes ret = (cPtr == IntPtr.Zero) ? null : new M2kModes(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public M2K_TRIGGER_SOURCE_ANALOG trigger_source {
    set {
      // The enum travels as its int value. On the way back the cast accepts any int, even one that
      // matches no named M2K_TRIGGER_SOURCE_ANALOG member.
      libm2kPINVOKE.SETTINGS_trigger_source_set(swigCPtr, (int)value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      M2K_TRIGGER_SOURCE_ANALOG ret = (M2K_TRIGGER_SOURCE_ANALOG)libm2kPINVOKE.SETTINGS_trigger_source_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int delay {
    set {
      libm2kPINVOKE.SETTINGS_delay_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = libm2kPINVOKE.SETTINGS_delay_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native record owned by this wrapper. A native error raised during creation is
  /// rethrown here, after the wrapper has already taken the pointer.
  /// </summary>
  public SETTINGS() : this(libm2kPINVOKE.new_SETTINGS(), true) {
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

}
