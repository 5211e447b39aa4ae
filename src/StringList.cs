/*
 * Wraps a native string vector that managed code can only fill, one Add at a time, before passing
 * it on by handle. A null wrapper maps to a zero handle. Dispose, which the finalizer also runs,
 * frees the native vector only when this wrapper owns it, then clears the handle, so later calls
 * find nothing to free.
 */
namespace GarraTor {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Native vector of strings: the user ids that getProfiles and sendMessage take.
  /// </summary>
  public class StringList : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal StringList(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public StringList() : this(GarraTorPINVOKE.new_StringList(), true) {
    }

    internal static HandleRef getCPtr(StringList obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~StringList() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            GarraTorPINVOKE.delete_StringList(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The pending check comes right after the native call, so an argument error reported for this
    /// string is thrown here.
    /// </summary>
    public void Add(string x) {
      GarraTorPINVOKE.StringList_Add(swigCPtr, x);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
