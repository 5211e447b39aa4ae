/*
 * Wraps one unmanaged user record behind a HandleRef and forwards reads and writes of its user id,
 * display name and picture URL to GarraTorPINVOKE. A wrapper either owns the unmanaged object, so
 * Dispose or the finalizer deletes it, or only refers to one held elsewhere. Setters and the
 * copying calls check for a pending exception afterwards and rethrow it as a managed exception.
 */
namespace GarraTor {
  using System;
  using System.Runtime.InteropServices;

  public class User : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete the unmanaged object; Dispose clears it before
    /// deleting, so the delete runs at most once.
    /// </summary>
    protected bool swigCMemOwn;

    internal User(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public User() : this(GarraTorPINVOKE.new_User__SWIG_0(), true) {
    }

    public User(User rhs) : this(GarraTorPINVOKE.new_User__SWIG_1(User.getCPtr(rhs)), true) {
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    internal static HandleRef getCPtr(User obj) {
      // A null wrapper becomes a zero handle, so passing null to any native call here sends a zero
      // pointer.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~User() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            GarraTorPINVOKE.delete_User(swigCPtr);
          }
          // Zeroing the handle makes later Dispose calls, including the finalizer's, skip the
          // delete.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public User CopyData(User rhs) {
      // Built with ownership false, so disposing the returned User never deletes the object it
      // refers to.
      User ret = new User(GarraTorPINVOKE.User_CopyData(swigCPtr, User.getCPtr(rhs)), false);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getUserId() {
      string ret = GarraTorPINVOKE.User_getUserId(swigCPtr);
      return ret;
    }

    public void setUserId(string value) {
      GarraTorPINVOKE.User_setUserId(swigCPtr, value);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public string getDisplayName() {
      string ret = GarraTorPINVOKE.User_getDisplayName(swigCPtr);
      return ret;
    }

    public void setDisplayName(string value) {
      GarraTorPINVOKE.User_setDisplayName(swigCPtr, value);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public string getPictureUrl() {
      string ret = GarraTorPINVOKE.User_getPictureUrl(swigCPtr);
      return ret;
    }

    public void setPictureUrl(string value) {
      GarraTorPINVOKE.User_setPictureUrl(swigCPtr, value);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
