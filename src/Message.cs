/*
 * Holds a native message built from one text string, which sendMessage is given by handle. A null
 * wrapper maps to a zero handle. Dispose, which the finalizer also runs, frees the native object
 * only when this wrapper owns it, then clears the handle.
 */
namespace GarraTor {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The text that sendMessage delivers.
  /// </summary>
  public class Message : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal Message(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// An argument error reported natively during construction is thrown here.
    /// </summary>
    public Message(string text) : this(GarraTorPINVOKE.new_Message(text), true) {
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    internal static HandleRef getCPtr(Message obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~Message() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            GarraTorPINVOKE.delete_Message(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }
  }
}
