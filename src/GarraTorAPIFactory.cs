/*
 * Exposes static calls into native code that create, fetch or destroy a GarraTorAPI instance. Each
 * returned wrapper is built with its ownership flag set to false. The factory object itself only
 * holds a handle and cannot delete its native counterpart.
 */
namespace GarraTor
{

using System;
using System.Runtime.InteropServices;

public class GarraTorAPIFactory : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GarraTorAPIFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GarraTorAPIFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the handle only when the wrapper does not own native memory. If it does, the flag is
  /// dropped and MethodAccessException is thrown before the handle is cleared, so a second call
  /// just clears it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static GarraTorAPI createInstance() {
    IntPtr cPtr = GarraTorPINVOKE.GarraTorAPIFactory_createInstance();
    // A zero native pointer yields null instead of a wrapper.
    GarraTorAPI ret = (cPtr == IntPtr.Zero) ? null : new GarraTorAPI(cPtr, false);
    return ret;
  }

  public static GarraTorAPI getInstance() {
    IntPtr cPtr = GarraTorPINVOKE.GarraTorAPIFactory_getInstance();
    GarraTorAPI ret = (cPtr == IntPtr.Zero) ? null : new GarraTorAPI(cPtr, false);
    return ret;
  }

  public static void destroyInstance() {
    GarraTorPINVOKE.GarraTorAPIFactory_destroyInstance();
  }

}

}
