/*
 * Wraps a native error whose code and message are read through native calls each time they are
 * asked for. A null wrapper maps to a zero handle. Dispose, which the finalizer also runs, frees
 * the native object only when this wrapper owns it, then clears the handle so a second call does
 * nothing.
 */
namespace GarraTor {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// An error reported by the native core: a code and a message.
  /// </summary>
  public class Error : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal Error(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Copies rhs natively and owns the copy, so disposing either wrapper leaves the other intact.
    /// </summary>
    public Error(Error rhs) : this(GarraTorPINVOKE.new_Error(Error.getCPtr(rhs)), true) {
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    internal static HandleRef getCPtr(Error obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~Error() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            GarraTorPINVOKE.delete_Error(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public int getCode() {
      int ret = GarraTorPINVOKE.Error_getCode(swigCPtr);
      return ret;
    }

    public string getMessage() {
      string ret = GarraTorPINVOKE.Error_getMessage(swigCPtr);
      return ret;
    }
  }
}
