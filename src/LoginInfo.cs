/*
 * Holds a native login-info object built from one id string, which login is given by handle. A
 * null wrapper maps to a zero handle. Dispose, which the finalizer also runs, frees the native
 * object only when this wrapper created it, then clears the handle.
 */
namespace GarraTor {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The login id that login signs in with.
  /// </summary>
  public class LoginInfo : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal LoginInfo(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// An argument error reported natively during construction is thrown here as a managed
    /// exception.
    /// </summary>
    public LoginInfo(string id) : this(GarraTorPINVOKE.new_LoginInfo(id), true) {
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    internal static HandleRef getCPtr(LoginInfo obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~LoginInfo() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            GarraTorPINVOKE.delete_LoginInfo(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }
  }
}
