/*
 * Wraps a native digital I/O object behind a handle and forwards each public method other than
 * Dispose to a matching libm2kPINVOKE entry point. Enum arguments are cast to int on the way in,
 * and int results are cast back to enums. Every method shares the handle in swigCPtr, and
 * swigCMemOwn decides whether this wrapper deletes the native object. After each native call the
 * method checks SWIGPendingException and throws anything pending. Dispose or the finalizer
 * releases the native object at most once and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

public class M2kDigital : IDisposable {
  /// <summary>
  /// HandleRef holds the native pointer and also keeps this wrapper reachable while a native call
  /// that receives it is running; after disposal it holds IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must call delete_M2kDigital on disposal; it is cleared before that
  /// delete so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal so that only code in this assembly can build a wrapper around an existing native
  /// pointer; cMemoryOwn decides whether disposal frees it.
  /// </summary>
  internal M2kDigital(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null wrapper becomes a zero handle
  /// instead of throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(M2kDigital obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it still frees
  /// an owned native object.
  /// </summary>
  ~M2kDigital() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Once the native object is released there is nothing left for the finalizer to do, so it is
    // removed from the finalization queue.
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Both paths do the same work, since the disposing flag is not read; calling this a second time
  /// does nothing because the handle is already zero.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // The lock makes a Dispose call and the finalizer, or two Dispose calls, run this
    // check-and-clear one at a time.
    lock(this) {
      // A zero handle means this wrapper was already disposed or was built around a null pointer,
      // so there is nothing to release.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_M2kDigital(swigCPtr);
        }
        // The handle is zeroed even when the object was not owned, so later calls pass a zero
        // pointer instead of a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void reset() {
    libm2kPINVOKE.M2kDigital_reset(swigCPtr);
    // Native failures are recorded as pending and not thrown across the native boundary; this
    // check turns them into a managed exception after the call returns, and every method below
    // repeats it.
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets direction for several channels at once from a bit mask, unlike the overloads below that
  /// take a single channel index.
  /// </summary>
  public virtual void setDirection(ushort mask) {
    libm2kPINVOKE.M2kDigital_setDirection__SWIG_0(swigCPtr, mask);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The uint and DIO_CHANNEL overloads, each with a DIO_DIRECTION or bool form, map to separate
  /// native entry points, so a change to one leaves the others untouched.
  /// </summary>
  public virtual void setDirection(uint index, DIO_DIRECTION dir) {
    libm2kPINVOKE.M2kDigital_setDirection__SWIG_1(swigCPtr, index, (int)dir);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setDirection(uint index, bool dir) {
    libm2kPINVOKE.M2kDigital_setDirection__SWIG_2(swigCPtr, index, dir);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setDirection(DIO_CHANNEL index, bool dir) {
    libm2kPINVOKE.M2kDigital_setDirection__SWIG_3(swigCPtr, (int)index, dir);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setDirection(DIO_CHANNEL index, DIO_DIRECTION dir) {
    libm2kPINVOKE.M2kDigital_setDirection__SWIG_4(swigCPtr, (int)index, (int)dir);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual DIO_DIRECTION getDirection(DIO_CHANNEL index) {
    // The native int is cast to DIO_DIRECTION without a range check, so a value outside the enum
    // passes through unchanged.
    DIO_DIRECTION ret = (DIO_DIRECTION)libm2kPINVOKE.M2kDigital_getDirection(swigCPtr, (int)index);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setValueRaw(DIO_CHANNEL index, DIO_LEVEL level) {
    libm2kPINVOKE.M2kDigital_setValueRaw__SWIG_0(swigCPtr, (int)index, (int)level);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the VectorUS handle is passed, so the data is read from the native vector that VectorUS
  /// wraps; a null data argument becomes a zero handle through getCPtr.
  /// </summary>
  public virtual void push(VectorUS data) {
    libm2kPINVOKE.M2kDigital_push(swigCPtr, VectorUS.getCPtr(data));
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// nb_samples is passed separately because the raw pointer wrapper carries no length of its own.
  /// </summary>
  public virtual void pushBytes(SWIGTYPE_p_unsigned_short data, uint nb_samples) {
    libm2kPINVOKE.M2kDigital_pushBytes(swigCPtr, SWIGTYPE_p_unsigned_short.getCPtr(data), nb_samples);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setValueRaw(uint index, DIO_LEVEL level) {
    libm2kPINVOKE.M2kDigital_setValueRaw__SWIG_1(swigCPtr, index, (int)level);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setValueRaw(DIO_CHANNEL index, bool level) {
    libm2kPINVOKE.M2kDigital_setValueRaw__SWIG_2(swigCPtr, (int)index, level);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual DIO_LEVEL getValueRaw(DIO_CHANNEL index) {
    DIO_LEVEL ret = (DIO_LEVEL)libm2kPINVOKE.M2kDigital_getValueRaw__SWIG_0(swigCPtr, (int)index);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual DIO_LEVEL getValueRaw(uint index) {
    DIO_LEVEL ret = (DIO_LEVEL)libm2kPINVOKE.M2kDigital_getValueRaw__SWIG_1(swigCPtr, index);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void stopBufferOut() {
    libm2kPINVOKE.M2kDigital_stopBufferOut(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void startAcquisition(uint nb_samples) {
    libm2kPINVOKE.M2kDigital_startAcquisition(swigCPtr, nb_samples);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void stopAcquisition() {
    libm2kPINVOKE.M2kDigital_stopAcquisition(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void cancelAcquisition() {
    libm2kPINVOKE.M2kDigital_cancelAcquisition(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void cancelBufferOut() {
    libm2kPINVOKE.M2kDigital_cancelBufferOut(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual VectorUS getSamples(uint nb_samples) {
    // The returned VectorUS is built with true as its second argument, which ties the native
    // vector's lifetime to the new wrapper. The ownership flag means this when passed to
    // M2kDigital's own constructor.
    VectorUS ret = new VectorUS(libm2kPINVOKE.M2kDigital_getSamples__SWIG_0(swigCPtr, nb_samples), true);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_unsigned_short getSamplesP(uint nb_samples) {
    IntPtr cPtr = libm2kPINVOKE.M2kDigital_getSamplesP(swigCPtr, nb_samples);
    // A zero pointer is returned as null, so callers must check for null. The wrapper is built
    // with false, unlike getSamples, so the pointed-to memory is not tied to it.
    SWIGTYPE_p_unsigned_short ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_short(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void enableChannel(uint index, bool enable) {
    libm2kPINVOKE.M2kDigital_enableChannel__SWIG_0(swigCPtr, index, enable);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void enableChannel(DIO_CHANNEL index, bool enable) {
    libm2kPINVOKE.M2kDigital_enableChannel__SWIG_1(swigCPtr, (int)index, enable);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void enableAllOut(bool enable) {
    libm2kPINVOKE.M2kDigital_enableAllOut(swigCPtr, enable);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The direction goes down as an int, and the native answer comes back as a bool.
  /// </summary>
  public virtual bool anyChannelEnabled(DIO_DIRECTION dir) {
    bool ret = libm2kPINVOKE.M2kDigital_anyChannelEnabled(swigCPtr, (int)dir);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setOutputMode(DIO_CHANNEL chn, DIO_MODE mode) {
    libm2kPINVOKE.M2kDigital_setOutputMode__SWIG_0(swigCPtr, (int)chn, (int)mode);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setOutputMode(uint chn, DIO_MODE mode) {
    libm2kPINVOKE.M2kDigital_setOutputMode__SWIG_1(swigCPtr, chn, (int)mode);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual DIO_MODE getOutputMode(DIO_CHANNEL chn) {
    DIO_MODE ret = (DIO_MODE)libm2kPINVOKE.M2kDigital_getOutputMode__SWIG_0(swigCPtr, (int)chn);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual DIO_MODE getOutputMode(uint chn) {
    DIO_MODE ret = (DIO_MODE)libm2kPINVOKE.M2kDigital_getOutputMode__SWIG_1(swigCPtr, chn);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native result and not the requested value, so callers should use the returned
  /// rate; getSampleRateIn reads the current rate back.
  /// </summary>
  public virtual double setSampleRateIn(double samplerate) {
    double ret = libm2kPINVOKE.M2kDigital_setSampleRateIn(swigCPtr, samplerate);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The output rate has its own setter and getter, separate from the input rate, and returns the
  /// native result in the same way.
  /// </summary>
  public virtual double setSampleRateOut(double samplerate) {
    double ret = libm2kPINVOKE.M2kDigital_setSampleRateOut(swigCPtr, samplerate);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSampleRateIn() {
    double ret = libm2kPINVOKE.M2kDigital_getSampleRateIn(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSampleRateOut() {
    double ret = libm2kPINVOKE.M2kDigital_getSampleRateOut(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getCyclic() {
    bool ret = libm2kPINVOKE.M2kDigital_getCyclic(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setCyclic(bool cyclic) {
    libm2kPINVOKE.M2kDigital_setCyclic(swigCPtr, cyclic);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual M2kHardwareTrigger getTrigger() {
    IntPtr cPtr = libm2kPINVOKE.M2kDigital_getTrigger(swigCPtr);
    // The trigger wrapper is built with false, and a zero pointer is returned as null instead of
    // as an empty wrapper.
    M2kHardwareTrigger ret = (cPtr == IntPtr.Zero) ? null : new M2kHardwareTrigger(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setKernelBuffersCountIn(uint count) {
    libm2kPINVOKE.M2kDigital_setKernelBuffersCountIn(swigCPtr, count);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setKernelBuffersCountOut(uint count) {
    libm2kPINVOKE.M2kDigital_setKernelBuffersCountOut(swigCPtr, count);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IIO_OBJECTS getIioObjects() {
    // Passing true ties the returned IIO_OBJECTS value to its new wrapper, as getSamples does with
    // its vector.
    IIO_OBJECTS ret = new IIO_OBJECTS(libm2kPINVOKE.M2kDigital_getIioObjects(swigCPtr), true);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getNbChannelsIn() {
    uint ret = libm2kPINVOKE.M2kDigital_getNbChannelsIn(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getNbChannelsOut() {
    uint ret = libm2kPINVOKE.M2kDigital_getNbChannelsOut(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the overload that returns a new VectorUS, this one passes the caller's vector handle to
  /// the native call together with nb_samples.
  /// </summary>
  public virtual void getSamples(VectorUS data, uint nb_samples) {
    libm2kPINVOKE.M2kDigital_getSamples__SWIG_1(swigCPtr, VectorUS.getCPtr(data), nb_samples);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes no arguments and returns nothing, so any failure shows up only through the
  /// pending-exception check after the call.
  /// </summary>
  public virtual void setRateMux() {
    libm2kPINVOKE.M2kDigital_setRateMux(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void resetRateMux() {
    libm2kPINVOKE.M2kDigital_resetRateMux(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bool is forwarded as given; isClocksourceExternal reads the setting back from the native
  /// side.
  /// </summary>
  public virtual void setExternalClocksource(bool external) {
    libm2kPINVOKE.M2kDigital_setExternalClocksource(swigCPtr, external);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool isClocksourceExternal() {
    bool ret = libm2kPINVOKE.M2kDigital_isClocksourceExternal(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
