/*
 * Extends User with a status message while keeping two handles to one unmanaged profile. The base
 * class holds the pointer converted by UserProfile_SWIGUpcast for the inherited User members, and
 * this class keeps the unconverted pointer for its own calls. Both handles share the single
 * swigCMemOwn flag from User.
 */
namespace GarraTor {
  using System;
  using System.Runtime.InteropServices;

  public class UserProfile : User {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base constructor runs first with the converted pointer and sets ownership; only then is
    /// the unconverted pointer stored here.
    /// </summary>
    internal UserProfile(IntPtr cPtr, bool cMemoryOwn) : base(GarraTorPINVOKE.UserProfile_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public UserProfile() : this(GarraTorPINVOKE.new_UserProfile__SWIG_0(), true) {
    }

    public UserProfile(UserProfile rhs) : this(GarraTorPINVOKE.new_UserProfile__SWIG_1(UserProfile.getCPtr(rhs)), true) {
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    internal static HandleRef getCPtr(UserProfile obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~UserProfile() {
      Dispose();
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Clearing the shared flag here means base.Dispose afterwards only zeroes its own
            // handle and never calls delete_User on the same object.
            swigCMemOwn = false;
            GarraTorPINVOKE.delete_UserProfile(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public UserProfile CopyData(UserProfile rhs) {
      // Built with ownership false, so disposing the result leaves the underlying profile alone.
      UserProfile ret = new UserProfile(GarraTorPINVOKE.UserProfile_CopyData(swigCPtr, UserProfile.getCPtr(rhs)), false);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getStatusMessage() {
      string ret = GarraTorPINVOKE.UserProfile_getStatusMessage(swigCPtr);
      return ret;
    }

    public void setStatusMessage(string value) {
      GarraTorPINVOKE.UserProfile_setStatusMessage(swigCPtr, value);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
