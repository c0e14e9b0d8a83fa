/*
 * Wraps one native analog output device: it sets and reads sample rates, switches cyclic mode and
 * channel enables, pushes sample data to a channel and stops output. Data can be pushed as doubles
 * or as raw shorts, each either from a VectorD or VectorS or from a native pointer plus an
 * explicit sample count. Each device call passes swigCPtr to the matching libm2kPINVOKE function
 * and then rethrows any exception the native side recorded. Dispose deletes the native device only
 * when swigCMemOwn is true, which is not the case for wrappers from Generic.getAnalogOut.
 */
using System;
using System.Runtime.InteropServices;

public class GenericAnalogOut : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GenericAnalogOut(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericAnalogOut obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GenericAnalogOut() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards make a second Dispose
  /// or a later finalizer run a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_GenericAnalogOut(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual double getSampleRate() {
    double ret = libm2kPINVOKE.GenericAnalogOut_getSampleRate__SWIG_0(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSampleRate(uint arg0) {
    double ret = libm2kPINVOKE.GenericAnalogOut_getSampleRate__SWIG_1(swigCPtr, arg0);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two overloads exist, one without a channel index and one taking chn_idx; both return the
  /// double the native setter reports rather than the requested sampleRate.
  /// </summary>
  public virtual double setSampleRate(double sampleRate) {
    double ret = libm2kPINVOKE.GenericAnalogOut_setSampleRate__SWIG_0(swigCPtr, sampleRate);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double setSampleRate(uint chn_idx, double sampleRate) {
    double ret = libm2kPINVOKE.GenericAnalogOut_setSampleRate__SWIG_1(swigCPtr, chn_idx, sampleRate);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual VectorD getAvailableSampleRates() {
    // Unlike GenericAnalogIn, only a form without a channel index is exposed; the returned VectorD
    // is constructed with ownership.
    VectorD ret = new VectorD(libm2kPINVOKE.GenericAnalogOut_getAvailableSampleRates(swigCPtr), true);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without a channel uses a separate native entry point from setCyclic(chn, en),
  /// while getCyclic only reads per channel.
  /// </summary>
  public virtual void setCyclic(bool en) {
    libm2kPINVOKE.GenericAnalogOut_setCyclic__SWIG_0(swigCPtr, en);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setCyclic(uint chn, bool en) {
    libm2kPINVOKE.GenericAnalogOut_setCyclic__SWIG_1(swigCPtr, chn, en);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool getCyclic(uint chn) {
    bool ret = libm2kPINVOKE.GenericAnalogOut_getCyclic(swigCPtr, chn);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void push(uint chn_idx, VectorD data) {
    // The vector reaches the native call through VectorD.getCPtr, and no count is passed, unlike
    // the pointer overload below.
    libm2kPINVOKE.GenericAnalogOut_push__SWIG_0(swigCPtr, chn_idx, VectorD.getCPtr(data));
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void pushRaw(uint chn_idx, VectorS data) {
    libm2kPINVOKE.GenericAnalogOut_pushRaw__SWIG_0(swigCPtr, chn_idx, VectorS.getCPtr(data));
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The caller must ensure data points to at least nb_samples doubles, as only the pointer and the
  /// count reach the native call.
  /// </summary>
  public virtual void push(uint chn_idx, SWIGTYPE_p_double data, uint nb_samples) {
    libm2kPINVOKE.GenericAnalogOut_push__SWIG_1(swigCPtr, chn_idx, SWIGTYPE_p_double.getCPtr(data), nb_samples);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void pushRaw(uint chn_idx, SWIGTYPE_p_short data, uint nb_samples) {
    libm2kPINVOKE.GenericAnalogOut_pushRaw__SWIG_1(swigCPtr, chn_idx, SWIGTYPE_p_short.getCPtr(data), nb_samples);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// As with the other calls, a native failure during stop is raised as a managed exception after
  /// the call returns.
  /// </summary>
  public virtual void stop() {
    libm2kPINVOKE.GenericAnalogOut_stop(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getName() {
    string ret = libm2kPINVOKE.GenericAnalogOut_getName(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void enableChannel(uint chnIdx, bool enable) {
    libm2kPINVOKE.GenericAnalogOut_enableChannel(swigCPtr, chnIdx, enable);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool isChannelEnabled(uint chnIdx) {
    bool ret = libm2kPINVOKE.GenericAnalogOut_isChannelEnabled(swigCPtr, chnIdx);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
