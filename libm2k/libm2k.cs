/*
 * Exposes the native libm2k library to C# as static methods. Each method forwards its arguments to
 * the matching native entry point on libm2kPINVOKE, passing managed wrappers as their raw native
 * pointers via getCPtr. Returned pointers are turned back into managed wrapper objects. Most
 * methods then check SWIGPendingException and rethrow any error the native side recorded during
 * the call, so native failures surface as ordinary C# exceptions. Descriptors and contexts
 * obtained from the init and open methods are the handles later passed to the read, write, remove
 * and close methods.
 */
using System;

public class libm2k {
  /// <summary>
  /// A zero native pointer becomes null, so callers must null-check the descriptor before using it.
  /// The false flag passed to the wrapper differs from the true given to the vectors below; by
  /// SWIG's convention it marks the native object as not owned by the managed wrapper, so the
  /// matching remove call is what releases it.
  /// </summary>
  public static spi_desc spi_init(spi_init_param param) {
    IntPtr cPtr = libm2kPINVOKE.spi_init(spi_init_param.getCPtr(param));
    spi_desc ret = (cPtr == IntPtr.Zero) ? null : new spi_desc(cPtr, false);
    return ret;
  }

  public static i2c_desc i2c_init(i2c_init_param param) {
    IntPtr cPtr = libm2kPINVOKE.i2c_init(i2c_init_param.getCPtr(param));
    i2c_desc ret = (cPtr == IntPtr.Zero) ? null : new i2c_desc(cPtr, false);
    return ret;
  }

  public static uart_desc uart_init(uart_init_param param) {
    IntPtr cPtr = libm2kPINVOKE.uart_init(uart_init_param.getCPtr(param));
    uart_desc ret = (cPtr == IntPtr.Zero) ? null : new uart_desc(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The pending-exception check comes after the result is wrapped, so any native error is thrown
  /// in place of returning a possibly null or partial Context.
  /// </summary>
  public static Context contextOpen() {
    IntPtr cPtr = libm2kPINVOKE.contextOpen__SWIG_0();
    Context ret = (cPtr == IntPtr.Zero) ? null : new Context(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Context contextOpen(string uri) {
    IntPtr cPtr = libm2kPINVOKE.contextOpen__SWIG_1(uri);
    Context ret = (cPtr == IntPtr.Zero) ? null : new Context(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an existing native iio context handle together with a URI and hands both straight to the
  /// native open call.
  /// </summary>
  public static Context contextOpen(SWIGTYPE_p_iio_context ctx, string uri) {
    IntPtr cPtr = libm2kPINVOKE.contextOpen__SWIG_2(SWIGTYPE_p_iio_context.getCPtr(ctx), uri);
    Context ret = (cPtr == IntPtr.Zero) ? null : new Context(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static M2k m2kOpen(string uri) {
    IntPtr cPtr = libm2kPINVOKE.m2kOpen__SWIG_0(uri);
    M2k ret = (cPtr == IntPtr.Zero) ? null : new M2k(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static M2k m2kOpen(SWIGTYPE_p_iio_context ctx, string uri) {
    IntPtr cPtr = libm2kPINVOKE.m2kOpen__SWIG_1(SWIGTYPE_p_iio_context.getCPtr(ctx), uri);
    M2k ret = (cPtr == IntPtr.Zero) ? null : new M2k(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static M2k m2kOpen() {
    IntPtr cPtr = libm2kPINVOKE.m2kOpen__SWIG_2();
    M2k ret = (cPtr == IntPtr.Zero) ? null : new M2k(cPtr, false);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static VectorCtxInfo getContextsInfo() {
    // Wrapped with ownership set to true, so this managed vector is responsible for the native
    // memory it points to.
    VectorCtxInfo ret = new VectorCtxInfo(libm2kPINVOKE.getContextsInfo(), true);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static VectorStr getAllContexts() {
    VectorStr ret = new VectorStr(libm2kPINVOKE.getAllContexts(), true);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The deinit flag is forwarded unchanged; the overload without it calls a separate native entry
  /// point instead of supplying a default here.
  /// </summary>
  public static void contextClose(Context ctx, bool deinit) {
    libm2kPINVOKE.contextClose__SWIG_0(Context.getCPtr(ctx), deinit);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void contextClose(Context ctx) {
    libm2kPINVOKE.contextClose__SWIG_1(Context.getCPtr(ctx));
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void contextCloseAll() {
    libm2kPINVOKE.contextCloseAll();
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public static string getVersion() {
    string ret = libm2kPINVOKE.getVersion();
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void enableLogging(bool enable) {
    libm2kPINVOKE.enableLogging(enable);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the exception object to the native side; any exception that the native code records
  /// there is then rethrown from the pending slot.
  /// </summary>
  public static void throw_exception(m2k_exception exception) {
    libm2kPINVOKE.throw_exception(m2k_exception.getCPtr(exception));
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
  }

  public static int spi_remove(spi_desc desc) {
    int ret = libm2kPINVOKE.spi_remove(spi_desc.getCPtr(desc));
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length is a byte, so one call covers at most 255 bytes; for example, a 300-byte array
  /// length cast to byte becomes 44, and only that count reaches the native call.
  /// </summary>
  public static int spi_write_and_read(spi_desc desc, byte[] data, byte bytes_number) {
    int ret = libm2kPINVOKE.spi_write_and_read(spi_desc.getCPtr(desc), data, bytes_number);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The descriptor argument is an opaque pointer-to-pointer handle passed through as a raw
  /// pointer, not a managed spi_desc.
  /// </summary>
  public static int spi_init_write_only(SWIGTYPE_p_p_spi_desc desc, spi_init_param param) {
    int ret = libm2kPINVOKE.spi_init_write_only(SWIGTYPE_p_p_spi_desc.getCPtr(desc), spi_init_param.getCPtr(param));
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int spi_write_only(spi_desc desc, byte[] data, byte bytes_number) {
    int ret = libm2kPINVOKE.spi_write_only(spi_desc.getCPtr(desc), data, bytes_number);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a managed-owned vector of unsigned shorts built natively from the descriptor and the
  /// given bytes; spi_write_and_read_samples accepts a vector of that same type.
  /// </summary>
  public static VectorUS spi_create_buffer(spi_desc desc, byte[] data, byte bytes_number) {
    VectorUS ret = new VectorUS(libm2kPINVOKE.spi_create_buffer(spi_desc.getCPtr(desc), data, bytes_number), true);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a prepared sample vector alongside the byte data, so the vector must remain alive and
  /// undisposed until this call returns.
  /// </summary>
  public static int spi_write_and_read_samples(spi_desc desc, VectorUS samples, byte[] data, byte bytes_number) {
    int ret = libm2kPINVOKE.spi_write_and_read_samples(spi_desc.getCPtr(desc), VectorUS.getCPtr(samples), data, bytes_number);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int i2c_remove(i2c_desc desc) {
    int ret = libm2kPINVOKE.i2c_remove(i2c_desc.getCPtr(desc));
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The option byte is passed through unchanged; like the SPI calls, the byte count caps each
  /// transfer at 255 bytes.
  /// </summary>
  public static int i2c_write(i2c_desc desc, byte[] data, byte bytes_number, byte option) {
    int ret = libm2kPINVOKE.i2c_write(i2c_desc.getCPtr(desc), data, bytes_number, option);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int i2c_read(i2c_desc desc, byte[] data, byte bytes_number, byte option) {
    int ret = libm2kPINVOKE.i2c_read(i2c_desc.getCPtr(desc), data, bytes_number, option);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int i2c_init_write_only(SWIGTYPE_p_p_i2c_desc desc, i2c_init_param param) {
    int ret = libm2kPINVOKE.i2c_init_write_only(SWIGTYPE_p_p_i2c_desc.getCPtr(desc), i2c_init_param.getCPtr(param));
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int i2c_write_only(i2c_desc desc, byte[] data, byte bytes_number, byte option) {
    int ret = libm2kPINVOKE.i2c_write_only(i2c_desc.getCPtr(desc), data, bytes_number, option);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UART lengths are uint, unlike the byte counts used by the SPI and I2C calls, so one call is
  /// not limited to 255 bytes.
  /// </summary>
  public static int uart_read(uart_desc desc, byte[] data, uint bytes_number) {
    int ret = libm2kPINVOKE.uart_read(uart_desc.getCPtr(desc), data, bytes_number);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int uart_write(uart_desc desc, byte[] data, uint bytes_number) {
    int ret = libm2kPINVOKE.uart_write(uart_desc.getCPtr(desc), data, bytes_number);
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int uart_remove(uart_desc desc) {
    int ret = libm2kPINVOKE.uart_remove(uart_desc.getCPtr(desc));
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native error value as an unsigned integer without interpreting it.
  /// </summary>
  public static uint uart_get_errors(uart_desc desc) {
    uint ret = libm2kPINVOKE.uart_get_errors(uart_desc.getCPtr(desc));
    if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These constants are read once from the native library during type initialization and stay
  /// fixed afterwards, so their values depend on the loaded native build rather than on anything in
  /// this class.
  /// </summary>
  public static readonly int SWIG_ON = libm2kPINVOKE.SWIG_ON_get();
  public static readonly string LIBM2K_ATTRIBUTE_WRITE = libm2kPINVOKE.LIBM2K_ATTRIBUTE_WRITE_get();
  public static readonly string LIBM2K_ATTRIBUTE_READ = libm2kPINVOKE.LIBM2K_ATTRIBUTE_READ_get();
  /// <summary>
  /// INFO, WARNING, ERROR and FATAL are level values taken from the native side.
  /// </summary>
  public static readonly int INFO = libm2kPINVOKE.INFO_get();
  public static readonly int WARNING = libm2kPINVOKE.WARNING_get();
  public static readonly int ERROR = libm2kPINVOKE.ERROR_get();
  public static readonly int FATAL = libm2kPINVOKE.FATAL_get();
  /// <summary>
  /// The SPI_CPHA and SPI_CPOL values come from the native library.
  /// </summary>
  public static readonly int SPI_CPHA = libm2kPINVOKE.SPI_CPHA_get();
  public static readonly int SPI_CPOL = libm2kPINVOKE.SPI_CPOL_get();
}
