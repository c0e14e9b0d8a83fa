using System;
using System.Runtime.InteropServices;

/**
 * @file
 * @brief Contains @link libm2k_cs.PairDD PairDD @endlink class
 */

/**
 * @brief Class representing a pair of 2 doubles
 */
public class PairDD : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native pair.
  /// </summary>
  internal PairDD(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PairDD obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PairDD() {
    Dispose(false);
  }

  /// <summary>
  /// % PairDD object destructor
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native pair only when this wrapper owns it. Later calls find a zero handle and do
  /// nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_PairDD(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

/// <summary>
/// % Constructs a pair containing doubles 0 and 0
/// </summary>
  public PairDD() : this(libm2kPINVOKE.new_PairDD__SWIG_0(), true) {
  }

/// <summary>
/// % Constructs a pair containing doubles @link libm2k_cs.PairDD.first first @endlink and @link libm2k_cs.PairDD.second second @endlink 
/// </summary>
  public PairDD(double first, double second) : this(libm2kPINVOKE.new_PairDD__SWIG_1(first, second), true) {
  }

/// <summary>
/// % PairDD copy constructor
/// </summary>
  public PairDD(PairDD other) : this(libm2kPINVOKE.new_PairDD__SWIG_2(PairDD.getCPtr(other)), true) {
    // A null other reaches native code as a zero handle. Any error it raises is rethrown here.
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

	/// <summary>
  /// % The first double
  /// </summary>
  public double first {
    // These accessors read and write the native pair directly, and never check for pending
    // exceptions.
    set {
      libm2kPINVOKE.PairDD_first_set(swigCPtr, value);
    } 
    get {
      double ret = libm2kPINVOKE.PairDD_first_get(swigCPtr);
      return ret;
    } 
  }

	/// <summary>
  /// % The second double
  /// </summary>
  public double second {
    set {
      libm2kPINVOKE.PairDD_second_set(swigCPtr, value);
    } 
    get {
      double ret = libm2kPINVOKE.PairDD_second_get(swigCPtr);
      return ret;
    } 
  }
}
