/*
 * Lets managed subclasses receive a native auth-validity callback. The public constructor creates
 * a native listener that this object owns, and connects a delegate only when the runtime type
 * overrides onIsAuthValidAsyncComplete. Native code then calls
 * SwigDirectoronIsAuthValidAsyncComplete, which wraps the error pointer and dispatches to the
 * override. Dispose, or the finalizer, deletes the native object at most once and only when it is
 * owned.
 */
namespace GarraTor
{

using System;
using System.Runtime.InteropServices;

public class IsAuthValidListener : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Holds the delegate handed to native code as a field, tying it to this object's lifetime; it
  /// stays null when no override is found.
  /// </summary>
  private SwigDelegateIsAuthValidListener_0 swigDelegate0;

  internal IsAuthValidListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IsAuthValidListener() : this(GarraTorPINVOKE.new_IsAuthValidListener(), true) {
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateIsAuthValidListener_0(bool isValid, IntPtr error);

  /// <summary>
  /// Parameter types for the reflection lookup; they must match the overridable method exactly, or
  /// the override is not detected.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(bool), typeof(GarraTor.Error) };

  internal static HandleRef getCPtr(IsAuthValidListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Routes finalization through Dispose, so an owned native listener is still deleted when callers
  /// never dispose.
  /// </summary>
  ~IsAuthValidListener() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          GarraTorPINVOKE.delete_IsAuthValidListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// When the runtime type overrides this method, a base call from that override goes to the
  /// Explicit native entry; otherwise it goes to the plain one.
  /// </summary>
  public virtual void onIsAuthValidAsyncComplete(bool isValid, GarraTor.Error error) {
    if (SwigDerivedClassHasMethod("onIsAuthValidAsyncComplete", swigMethodTypes0))
      GarraTorPINVOKE.IsAuthValidListener_onIsAuthValidAsyncCompleteSwigExplicitIsAuthValidListener(swigCPtr, isValid, GarraTor.Error.getCPtr(error));
    else
      GarraTorPINVOKE.IsAuthValidListener_onIsAuthValidAsyncComplete(swigCPtr, isValid, GarraTor.Error.getCPtr(error));
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onIsAuthValidAsyncComplete", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIsAuthValidListener_0(SwigDirectoronIsAuthValidAsyncComplete);
    // Passes a null delegate when no override exists.
    GarraTorPINVOKE.IsAuthValidListener_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // The runtime type's most derived method with exactly these parameter types is found, so an
    // override on any subclass, declared or inherited, routes the callback through the managed
    // delegate.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IsAuthValidListener));
    return hasDerivedMethod;
  }

  private void SwigDirectoronIsAuthValidAsyncComplete(bool isValid, IntPtr error) {
    // A zero error pointer becomes null; otherwise the Error wrapper is created without ownership
    // of the native error.
    onIsAuthValidAsyncComplete(isValid, (error == IntPtr.Zero) ? null : new GarraTor.Error(error, false));
  }

}

}
