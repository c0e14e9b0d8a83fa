/*
 * Wraps a native version record with major, minor and git_tag fields; each property reads or
 * writes the native field through libm2kPINVOKE, so no value is cached on the managed side. The
 * public constructor allocates an owned record that Dispose deletes, and a pending native
 * exception is thrown after every property access.
 */
using System;
using System.Runtime.InteropServices;

public class IIO_CONTEXT_VERSION : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IIO_CONTEXT_VERSION(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IIO_CONTEXT_VERSION obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIO_CONTEXT_VERSION() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_IIO_CONTEXT_VERSION(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The setter writes straight into the native record, so every wrapper holding this pointer sees
  /// the change at once.
  /// </summary>
  public uint major {
    set {
      libm2kPINVOKE.IIO_CONTEXT_VERSION_major_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libm2kPINVOKE.IIO_CONTEXT_VERSION_major_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint minor {
    set {
      libm2kPINVOKE.IIO_CONTEXT_VERSION_minor_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libm2kPINVOKE.IIO_CONTEXT_VERSION_minor_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The string is marshalled across the native boundary on each get and each set.
  /// </summary>
  public string git_tag {
    set {
      libm2kPINVOKE.IIO_CONTEXT_VERSION_git_tag_set(swigCPtr, value);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libm2kPINVOKE.IIO_CONTEXT_VERSION_git_tag_get(swigCPtr);
      if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// If the native allocation leaves an exception pending, it is thrown after the wrapper has
  /// already taken ownership of the returned pointer.
  /// </summary>
  public IIO_CONTEXT_VERSION() : this(libm2kPINVOKE.new_IIO_CONTEXT_VERSION(), true) {
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

}
