using System;
using System.Runtime.InteropServices;

/**
 * @file
 * @brief Contains @link libm2k_cs.M2kPowerSupply M2kPowerSupply @endlink class
 */

/**
 * @brief Class representing the power supplies on a ADALM2000
 */
public class M2kPowerSupply : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable while a native call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. When false, native code keeps ownership and only
  /// the handle is dropped.
  /// </summary>
  protected bool swigCMemOwn;

  internal M2kPowerSupply(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of .NET
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(M2kPowerSupply obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~M2kPowerSupply() {
    Dispose(false);
  }

  /// <summary>
  /// % Power supply object destructor
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops Dispose and the finalizer from both deleting. Clearing the flag before the
  /// delete and zeroing the handle afterwards make any later call do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_M2kPowerSupply(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

/// <summary>
/// % Resets the state of both power supplies
/// </summary>
public  virtual void reset() {
    libm2kPINVOKE.M2kPowerSupply_reset(swigCPtr);
    // Native errors are stored as pending and rethrown here, once the call has returned.
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// % Enables or disables a power supply
/// </summary>
  public  virtual void enableChannel(uint chn, bool en) {
    libm2kPINVOKE.M2kPowerSupply_enableChannel(swigCPtr, chn, en);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// % Enables or disables the state of both power supplies
/// </summary>
  public  virtual void enableAll(bool en) {
    libm2kPINVOKE.M2kPowerSupply_enableAll(swigCPtr, en);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// % Reads the voltage or current value of a power supply
/// </summary>
  public  virtual double readChannel(uint chn, bool calibrated) {
    double ret = libm2kPINVOKE.M2kPowerSupply_readChannel__SWIG_0(swigCPtr, chn, calibrated);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// % Reads the voltage or current value of a power supply
/// </summary>
  public  virtual double readChannel(uint chn) {
    // This overload leaves the calibrated flag to the native default.
    double ret = libm2kPINVOKE.M2kPowerSupply_readChannel__SWIG_1(swigCPtr, chn);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// % Writes the voltage or current value of a power supply
/// </summary>
  public  virtual void pushChannel(uint chn, double value, bool calibrated) {
    libm2kPINVOKE.M2kPowerSupply_pushChannel__SWIG_0(swigCPtr, chn, value, calibrated);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// % Writes the voltage or current value of a power supply
/// </summary>
  public  virtual void pushChannel(uint chn, double value) {
    libm2kPINVOKE.M2kPowerSupply_pushChannel__SWIG_1(swigCPtr, chn, value);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }


/// <summary>
/// % Powers the DACs down or up
/// </summary>
  public  virtual void powerDownDacs(bool powerdown) {
    libm2kPINVOKE.M2kPowerSupply_powerDownDacs(swigCPtr, powerdown);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// % Returns true if any supply is enabled
/// </summary>
  public  virtual bool anyChannelEnabled() {
    bool ret = libm2kPINVOKE.M2kPowerSupply_anyChannelEnabled(swigCPtr);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
