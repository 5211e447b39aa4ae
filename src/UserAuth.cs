/*
 * Wraps an unmanaged authentication record that pairs an access token with a UserProfile, using
 * the same owned-or-borrowed handle and Dispose pattern as User. An instance can start empty, copy
 * another, or take a token and a profile together. Both profile getters return wrappers that do
 * not own the profile they point to.
 */
namespace GarraTor {
  using System;
  using System.Runtime.InteropServices;

  public class UserAuth : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal UserAuth(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public UserAuth() : this(GarraTorPINVOKE.new_UserAuth__SWIG_0(), true) {
    }

    public UserAuth(UserAuth rhs) : this(GarraTorPINVOKE.new_UserAuth__SWIG_1(UserAuth.getCPtr(rhs)), true) {
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public UserAuth(string accessToken, UserProfile profile) : this(GarraTorPINVOKE.new_UserAuth__SWIG_2(accessToken, UserProfile.getCPtr(profile)), true) {
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    internal static HandleRef getCPtr(UserAuth obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~UserAuth() {
      Dispose();
    }

    /// <summary>
    /// Locking on the instance keeps an explicit Dispose and the finalizer's call from both passing
    /// the handle check and deleting twice.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            GarraTorPINVOKE.delete_UserAuth(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public string getAccessToken() {
      // The native call returns a pointer that Marshal.PtrToStringAnsi reads as a null-terminated
      // ANSI string into a managed string.
      string ret = Marshal.PtrToStringAnsi(GarraTorPINVOKE.UserAuth_getAccessToken(swigCPtr));
      return ret;
    }

    public void setAccessToken(string token) {
      GarraTorPINVOKE.UserAuth_setAccessToken(swigCPtr, token);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public UserProfile getUserProfile() {
      // Ownership false: disposing the returned UserProfile leaves the profile held by this record
      // in place.
      UserProfile ret = new UserProfile(GarraTorPINVOKE.UserAuth_getUserProfile(swigCPtr), false);
      return ret;
    }

    public UserProfile userProfile() {
      // Same non-owning wrapper as getUserProfile, reached through a separate native entry point.
      UserProfile ret = new UserProfile(GarraTorPINVOKE.UserAuth_userProfile(swigCPtr), false);
      return ret;
    }

    public void setUserProfile(UserProfile profile) {
      // A null profile is sent as a zero pointer by UserProfile.getCPtr.
      GarraTorPINVOKE.UserAuth_setUserProfile(swigCPtr, UserProfile.getCPtr(profile));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
