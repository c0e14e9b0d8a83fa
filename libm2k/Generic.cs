/*
 * Exposes a native Generic context as a subclass of Context and hands out wrappers for its analog
 * input and output devices, looked up either by index or by name. The base class receives the
 * pointer converted by Generic_SWIGUpcast, while this class keeps the unconverted pointer in its
 * own swigCPtr for its calls. Every device call is followed by a check of
 * libm2kPINVOKE.SWIGPendingException, so a native error surfaces as a thrown managed exception and
 * the native result is discarded.
 */
using System;
using System.Runtime.InteropServices;

public class Generic : Context {
  private HandleRef swigCPtr;

  internal Generic(IntPtr cPtr, bool cMemoryOwn) : base(libm2kPINVOKE.Generic_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Generic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native Generic is deleted here first, and the inherited swigCMemOwn flag is cleared before
  /// base.Dispose runs, so only delete_Generic is issued for an owned pointer in this step.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_Generic(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public virtual GenericAnalogIn getAnalogIn(uint arg0) {
    IntPtr cPtr = libm2kPINVOKE.Generic_getAnalogIn__SWIG_0(swigCPtr, arg0);
    // The device wrapper is created with ownership false and holds no reference to this Generic,
    // so disposing it deletes nothing; a zero pointer from the lookup yields null instead of a
    // wrapper.
    GenericAnalogIn ret = (cPtr == IntPtr.Zero) ? null : new GenericAnalogIn(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual GenericAnalogIn getAnalogIn(string arg0) {
    IntPtr cPtr = libm2kPINVOKE.Generic_getAnalogIn__SWIG_1(swigCPtr, arg0);
    GenericAnalogIn ret = (cPtr == IntPtr.Zero) ? null : new GenericAnalogIn(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual GenericAnalogOut getAnalogOut(uint arg0) {
    IntPtr cPtr = libm2kPINVOKE.Generic_getAnalogOut__SWIG_0(swigCPtr, arg0);
    GenericAnalogOut ret = (cPtr == IntPtr.Zero) ? null : new GenericAnalogOut(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual GenericAnalogOut getAnalogOut(string arg0) {
    IntPtr cPtr = libm2kPINVOKE.Generic_getAnalogOut__SWIG_1(swigCPtr, arg0);
    GenericAnalogOut ret = (cPtr == IntPtr.Zero) ? null : new GenericAnalogOut(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getAnalogInCount() {
    uint ret = libm2kPINVOKE.Generic_getAnalogInCount(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getAnalogOutCount() {
    uint ret = libm2kPINVOKE.Generic_getAnalogOutCount(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
