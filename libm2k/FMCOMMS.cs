/*
 * Wraps a native FMCOMMS object behind a HandleRef; the public constructor creates an owned
 * instance, the internal one adopts an existing pointer, and Dispose deletes the native object
 * only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class FMCOMMS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FMCOMMS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FMCOMMS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FMCOMMS() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards turn a repeat Dispose
  /// or a later finalizer run into a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_FMCOMMS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public FMCOMMS() : this(libm2kPINVOKE.new_FMCOMMS(), true) {
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

}
