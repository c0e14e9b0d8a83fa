/*
 * Wraps a native record holding channels_in, channels_out, devices, buffers_rx and buffers_tx
 * vectors plus a context pointer, as returned by GenericAnalogIn.getIioObjects. Each property
 * getter asks libm2kPINVOKE for the field and wraps the returned pointer with ownership false,
 * mapping zero to null. Each setter passes the handle of the given wrapper to the matching native
 * setter. Dispose deletes the record only when swigCMemOwn is true; the wrappers handed out by the
 * getters are all built without ownership.
 */
using System;
using System.Runtime.InteropServices;

public class IIO_OBJECTS : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable during each native call that receives swigCPtr, so
  /// the record cannot be finalized mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IIO_OBJECTS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IIO_OBJECTS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIO_OBJECTS() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// After the first call the handle is zero, so later calls, including the finalizer, skip both
  /// the delete and the reset.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_IIO_OBJECTS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Both accessors go through native functions; the getter wraps whatever pointer the native side
  /// returns without ownership and maps a zero pointer to null.
  /// </summary>
  public SWIGTYPE_p_std__vectorT_iio_channel_p_t channels_in {
    set {
      libm2kPINVOKE.IIO_OBJECTS_channels_in_set(swigCPtr, SWIGTYPE_p_std__vectorT_iio_channel_p_t.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.IIO_OBJECTS_channels_in_get(swigCPtr);
      // The wrapper is given only cPtr and false, with no reference to this IIO_OBJECTS, so
      // holding it does not keep this record from being disposed or finalized.
      SWIGTYPE_p_std__vectorT_iio_channel_p_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_iio_channel_p_t(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_std__vectorT_iio_channel_p_t channels_out {
    set {
      libm2kPINVOKE.IIO_OBJECTS_channels_out_set(swigCPtr, SWIGTYPE_p_std__vectorT_iio_channel_p_t.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.IIO_OBJECTS_channels_out_get(swigCPtr);
      SWIGTYPE_p_std__vectorT_iio_channel_p_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_iio_channel_p_t(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_std__vectorT_iio_device_p_t devices {
    set {
      libm2kPINVOKE.IIO_OBJECTS_devices_set(swigCPtr, SWIGTYPE_p_std__vectorT_iio_device_p_t.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.IIO_OBJECTS_devices_get(swigCPtr);
      SWIGTYPE_p_std__vectorT_iio_device_p_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_iio_device_p_t(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_std__vectorT_iio_buffer_p_t buffers_rx {
    set {
      libm2kPINVOKE.IIO_OBJECTS_buffers_rx_set(swigCPtr, SWIGTYPE_p_std__vectorT_iio_buffer_p_t.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.IIO_OBJECTS_buffers_rx_get(swigCPtr);
      SWIGTYPE_p_std__vectorT_iio_buffer_p_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_iio_buffer_p_t(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_std__vectorT_iio_buffer_p_t buffers_tx {
    set {
      libm2kPINVOKE.IIO_OBJECTS_buffers_tx_set(swigCPtr, SWIGTYPE_p_std__vectorT_iio_buffer_p_t.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.IIO_OBJECTS_buffers_tx_get(swigCPtr);
      SWIGTYPE_p_std__vectorT_iio_buffer_p_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_iio_buffer_p_t(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The context pointer follows the same pattern as the vector properties: a non-owning wrapper on
  /// get and the wrapper's handle on set.
  /// </summary>
  public SWIGTYPE_p_iio_context context {
    set {
      libm2kPINVOKE.IIO_OBJECTS_context_set(swigCPtr, SWIGTYPE_p_iio_context.getCPtr(value));
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libm2kPINVOKE.IIO_OBJECTS_context_get(swigCPtr);
      SWIGTYPE_p_iio_context ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_iio_context(cPtr, false);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new record owned by this wrapper; an exception pending from the native allocation
  /// is thrown once the constructor chain has finished.
  /// </summary>
  public IIO_OBJECTS() : this(libm2kPINVOKE.new_IIO_OBJECTS(), true) {
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

}
