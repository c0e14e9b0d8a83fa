/// <summary>
/// Wraps a native uart_init_param record behind a HandleRef, so C# code can read and write its
/// device id, baud rate and extra settings through libm2kPINVOKE calls. The public constructor
/// allocates a record that the wrapper owns. Dispose or the finalizer deletes an owned record once,
/// then zeroes the handle.
/// </summary>
public class uart_init_param : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal uart_init_param(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(uart_init_param obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~uart_init_param() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Clearing ownership before the delete and zeroing the handle afterward make a repeated
        // Dispose do nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libm2kPINVOKE.delete_uart_init_param(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public byte device_id {
    set {
      libm2kPINVOKE.uart_init_param_device_id_set(swigCPtr, value); 
    } 
    get {
      byte ret = libm2kPINVOKE.uart_init_param_device_id_get(swigCPtr);
      return ret;
    } 
  }
  
  public uint baud_rate {
    set {
      libm2kPINVOKE.uart_init_param_baud_rate_set(swigCPtr, value); 
    } 
    get {
      uint ret = libm2kPINVOKE.uart_init_param_baud_rate_get(swigCPtr);
      return ret;
    } 
  } 
  
  public m2k_uart_init extra {
    set {
      libm2kPINVOKE.uart_init_param_extra_set(swigCPtr, m2k_uart_init.getCPtr(value)); 
    } 
    get {
      global::System.IntPtr cPtr = libm2kPINVOKE.uart_init_param_extra_get(swigCPtr);
      // The wrapper is created without ownership, so disposing it never deletes the native extra
      // data.
      m2k_uart_init ret = (cPtr == global::System.IntPtr.Zero) ? null : new m2k_uart_init(cPtr, false);
      return ret;
    } 
  } 
  
  public uart_init_param() : this(libm2kPINVOKE.new_uart_init_param(), true) {
    // Rethrows any error the native allocation left pending.
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

}
