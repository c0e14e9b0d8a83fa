/*
 * Wraps one native analog input device: it reads sample buffers, queries and sets sample rates
 * either without a channel or for a channel index, enables channels and reports device details.
 * Each device method forwards swigCPtr to the matching libm2kPINVOKE entry point and then throws
 * any exception the native side left pending, so such a call throws instead of returning. Wrappers
 * built by Generic.getAnalogIn do not own the native device, and Dispose deletes it only when
 * swigCMemOwn is true.
 */
using System;
using System.Runtime.InteropServices;

public class GenericAnalogIn : IDisposable {
  /// <summary>
  /// Holding the pointer in a HandleRef keeps this object reachable for the whole of each native
  /// call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GenericAnalogIn(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericAnalogIn obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GenericAnalogIn() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Zeroing swigCPtr after the optional delete makes later Dispose calls and the finalizer do
  /// nothing; the disposing argument does not change the outcome.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_GenericAnalogIn(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns a wrapper built with ownership false around the native double pointer; nb_samples is
  /// passed through unchanged and a zero pointer comes back as null.
  /// </summary>
  public virtual SWIGTYPE_p_double getSamplesInterleaved(uint nb_samples) {
    IntPtr cPtr = libm2kPINVOKE.GenericAnalogIn_getSamplesInterleaved(swigCPtr, nb_samples);
    SWIGTYPE_p_double ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_double(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as getSamplesInterleaved but for raw short samples; the returned wrapper is
  /// likewise built without ownership.
  /// </summary>
  public virtual SWIGTYPE_p_short getSamplesRawInterleaved(uint nb_samples) {
    IntPtr cPtr = libm2kPINVOKE.GenericAnalogIn_getSamplesRawInterleaved(swigCPtr, nb_samples);
    SWIGTYPE_p_short ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_short(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSampleRate() {
    double ret = libm2kPINVOKE.GenericAnalogIn_getSampleRate__SWIG_0(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSampleRate(uint arg0) {
    double ret = libm2kPINVOKE.GenericAnalogIn_getSampleRate__SWIG_1(swigCPtr, arg0);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned double is whatever the native setter reports; sampleRate itself is not echoed
  /// back.
  /// </summary>
  public virtual double setSampleRate(double sampleRate) {
    double ret = libm2kPINVOKE.GenericAnalogIn_setSampleRate__SWIG_0(swigCPtr, sampleRate);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double setSampleRate(uint chn_idx, double sampleRate) {
    double ret = libm2kPINVOKE.GenericAnalogIn_setSampleRate__SWIG_1(swigCPtr, chn_idx, sampleRate);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual VectorD getAvailableSampleRates() {
    // The VectorD is constructed with ownership set to true, unlike the sample pointer wrappers,
    // which are built with false.
    VectorD ret = new VectorD(libm2kPINVOKE.GenericAnalogIn_getAvailableSampleRates__SWIG_0(swigCPtr), true);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual VectorD getAvailableSampleRates(uint chn_idx) {
    VectorD ret = new VectorD(libm2kPINVOKE.GenericAnalogIn_getAvailableSampleRates__SWIG_1(swigCPtr, chn_idx), true);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getMaximumSamplerate() {
    double ret = libm2kPINVOKE.GenericAnalogIn_getMaximumSamplerate__SWIG_0(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getMaximumSamplerate(uint chn_idx) {
    double ret = libm2kPINVOKE.GenericAnalogIn_getMaximumSamplerate__SWIG_1(swigCPtr, chn_idx);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void enableChannel(uint index, bool enable) {
    libm2kPINVOKE.GenericAnalogIn_enableChannel(swigCPtr, index, enable);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setKernelBuffersCount(uint count) {
    libm2kPINVOKE.GenericAnalogIn_setKernelBuffersCount(swigCPtr, count);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getDeviceName() {
    string ret = libm2kPINVOKE.GenericAnalogIn_getDeviceName(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IIO_OBJECTS getIioObjects() {
    // The IIO_OBJECTS result is constructed as owning, so disposing it calls delete_IIO_OBJECTS on
    // the native record handed back by this call.
    IIO_OBJECTS ret = new IIO_OBJECTS(libm2kPINVOKE.GenericAnalogIn_getIioObjects(swigCPtr), true);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getNbChannels() {
    uint ret = libm2kPINVOKE.GenericAnalogIn_getNbChannels(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
