/*
 * Wraps a native SDK object, reached through GarraTorPINVOKE by a handle, and turns its C-style
 * callbacks into C# delegates that run through GarraTorExt.Post. Each request method stores the
 * caller's delegate in a shared static table under a fresh integer id. It then passes that id to
 * native code as the context pointer, along with a static callback. That callback looks the id up,
 * queues the stored delegate with managed wrappers of the results, and deletes the entry. Login
 * events come through two static hooks that init installs, and they forward to the public static
 * OnRetryLogin and OnLoginResult fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using AOT;
using UnityEngine;

namespace GarraTor {

/// <summary>
/// Instances are built only internally, from a native pointer and a flag saying whether this
/// wrapper is responsible for that memory.
/// </summary>
public class GarraTorAPI : IDisposable {
  public const string version = "GarraTor v2.5.0-v2.5-v2.5.0-v2.5.0";
  /// <summary>
  /// Handle to the native object. HandleRef keeps this wrapper reachable for the duration of each
  /// P/Invoke call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose clears it and throws instead of releasing the handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal GarraTorAPI(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Next request id, read and incremented only under _callbacksLock. The first request gets 0 and
  /// the second gets 1. In an unchecked context it wraps to int.MinValue after int.MaxValue.
  /// </summary>
  private static int _callbackContextId = 0;
  /// <summary>
  /// Delegates awaiting a native reply, keyed by request id. They are stored as System.Delegate so
  /// one table serves every request kind, and each static callback casts its entry back to the
  /// delegate type its request stored. Dictionary.Add throws if an id is already present.
  /// </summary>
  private static Dictionary<int, System.Delegate> _pendingCallbacks = new Dictionary<int, System.Delegate>();
  /// <summary>
  /// Guards the counter and the table together, so taking an id and storing its delegate is one
  /// step relative to the callbacks that read and remove entries.
  /// </summary>
  private static object _callbacksLock = new object();

  /// <summary>
  /// Read by the static login hooks at callback time. A hook that finds null does nothing and
  /// queues nothing.
  /// </summary>
  public static RetryLoginDelegate OnRetryLogin = null;
  public static LoginResultDelegate OnLoginResult = null;

  public delegate void RetryLoginDelegate();
  public delegate void LoginResultDelegate(LGCLoginState loginState, UserAuth authInfo, Error error);

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer rather than this
  /// method throwing.
  /// </summary>
  internal static HandleRef getCPtr(GarraTorAPI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// With a handle that this wrapper does not own, the handle is zeroed so later calls pass a null
  /// pointer. With an owned handle, the flag is cleared and a MethodAccessException leaves the
  /// handle unchanged and skips GC.SuppressFinalize.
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

  /// <summary>
  /// GarraTorExt.Init runs first, and both hooks are installed before initialize. A login event
  /// raised during or after initialization therefore already has a managed hook to call.
  /// </summary>
  public LGCInitState init(string appId, LGCLogLevel logLevel, LGCPhase phase, int timeoutInterval){
      GarraTorExt.Init ();
      setOnRetryLogin (_onRetryLoginHook);
      setOnLoginResult (_onLoginResultHook);

      return initialize (appId, logLevel, phase, timeoutInterval);
  }

  // Native code keeps both hooks after init returns, so their delegates are held here for good.
  private static onRetryLoginDelegate _onRetryLoginHook = _onRetryLoginDelegate;
  private static onLoginResultDelegate _onLoginResultHook = _onLoginResultDelegate;

  [MonoPInvokeCallback(typeof(onRetryLoginDelegate))]
  private static void _onRetryLoginDelegate(IntPtr corePtr){
    // The field is read once into a local. The queued lambda runs whichever handler was set when
    // the event arrived, even if OnRetryLogin changes before the post is processed.
    RetryLoginDelegate onRetryLogin = OnRetryLogin;
    if (onRetryLogin != null) {
      // The handler is queued through GarraTorExt.Post rather than run on the native caller's
      // stack.
      GarraTorExt.Post (() =>{
        onRetryLogin ();
      });
    }
  }

  [MonoPInvokeCallback(typeof(onLoginResultDelegate))]
  private static void _onLoginResultDelegate(IntPtr corePtr, int loginState, IntPtr userAuthPtr, IntPtr errorPtr){
    LoginResultDelegate onLoginResult = OnLoginResult;
    if (onLoginResult != null) {
      // An IntPtr.Zero pointer becomes null. Otherwise the wrapper is built here, before the post,
      // so the lambda captures managed objects rather than raw pointers.
      UserAuth authInfo = (userAuthPtr == IntPtr.Zero) ? null : new UserAuth (new UserAuth (userAuthPtr, false));
      Error error = (errorPtr == IntPtr.Zero) ? null : new Error (new Error(errorPtr, false));

      GarraTorExt.Post(() =>{
        onLoginResult(
          (LGCLoginState) loginState,
          authInfo,
          error
        );
      });
    }
  }


  public void getUserProfile(GetUserProfileDelegate callback){
    int callbackContextId;
    lock (_callbacksLock) {
      // Post-increment hands out the current value, so with the counter at 5 this request gets id
      // 5 and the next gets 6.
      callbackContextId = _callbackContextId++;
      _pendingCallbacks.Add (callbackContextId, callback);
    }
    // The id travels as the native context pointer, so the static _getUserProfileCallback can tell
    // which stored delegate the reply belongs to.
    getUserProfile (_getUserProfileCallback, new IntPtr (callbackContextId));
  }

  public delegate void GetUserProfileDelegate(bool isSuccess, UserProfile myProfile, Error error);

  internal delegate void GetUserProfileCallbackDelegate(bool isSuccess, IntPtr profilePtr, IntPtr errorPtr, IntPtr context);




  [MonoPInvokeCallback(typeof(GetUserProfileCallbackDelegate))]
  private static void _getUserProfileCallback(bool isSuccess, IntPtr profilePtr, IntPtr errorPtr, IntPtr context){
    UserProfile myProfile = (profilePtr == IntPtr.Zero) ? null : new UserProfile (new UserProfile (profilePtr, false));
    Error error = (errorPtr == IntPtr.Zero) ? null : new Error (new Error(errorPtr, false));

    // The context pointer holds the id that getUserProfile stored, and ToInt32 recovers it.
    var callbackContextId = context.ToInt32();
    // The lock covers the whole if block, including the cast, the post and the removal. A reply
    // whose id is not in the table is dropped without logging.
    lock (_callbacksLock)
    if (_pendingCallbacks.ContainsKey (callbackContextId)) {

      Debug.Log ("getUserProfile callback about to invoke!");

      try{
        // If the stored delegate is not a GetUserProfileDelegate, the cast throws and only the
        // exception message is logged.
        var retrievedCallback = (GetUserProfileDelegate) _pendingCallbacks[callbackContextId];
        GarraTorExt.Post (() =>{
          retrievedCallback (
            isSuccess,
            myProfile,
            error
          );
        });
      }catch( Exception ex){
        Debug.Log (ex.Message);
      }
      // Logged once the handler has been queued; the handler itself runs later through
      // GarraTorExt.Post.
      Debug.Log ("getUserProfile callback finished invoking!");
      // Removal comes after the try/catch, so the entry goes even when the cast or the post fails.
      // A second reply with the same id is then ignored.
      _pendingCallbacks.Remove (callbackContextId);
    }
  }



  public void getUserFriends(int offset, int limit, GetUsersDelegate callback){
    int callbackContextId;
    lock (_callbacksLock) {
      callbackContextId = _callbackContextId++;
      _pendingCallbacks.Add (callbackContextId, callback);
    }
    // getUserFriends, getGameFriends, getProfiles and getNonGameFriends all share
    // _getUsersCallback. Their entries are told apart only by id, and every one of them stores a
    // GetUsersDelegate.
    getUserFriends (offset, limit, _getUsersCallback, new IntPtr (callbackContextId));
  }

  public void getGameFriends(int offset, int limit, GetUsersDelegate callback){
    int callbackContextId;
    lock (_callbacksLock) {
      callbackContextId = _callbackContextId++;
      _pendingCallbacks.Add (callbackContextId, callback);
    }
    getGameFriends (offset, limit, _getUsersCallback, new IntPtr (callbackContextId));
  }

  public void getProfiles(StringList userIdList, GetUsersDelegate callback){
    int callbackContextId;
    lock (_callbacksLock) {
      callbackContextId = _callbackContextId++;
      _pendingCallbacks.Add (callbackContextId, callback);
    }
    // getProfiles can throw a pending SWIG exception after its native call.
    try {
      getProfiles (userIdList, _getUsersCallback, new IntPtr (callbackContextId));
    } catch {
      // A call refused before it reaches native code never calls back, so its entry goes now.
      lock (_callbacksLock) {
        _pendingCallbacks.Remove (callbackContextId);
      }
      throw;
    }
  }

  public void getNonGameFriends(GetUsersDelegate callback){
    int callbackContextId;
    lock (_callbacksLock) {
      callbackContextId = _callbackContextId++;
      _pendingCallbacks.Add (callbackContextId, callback);
    }
    getNonGameFriends (_getUsersCallback, new IntPtr (callbackContextId));
  }


  public delegate void GetUsersDelegate(bool isSuccess, int offset, int limit, int total, UserProfileList userProfileList, Error error);
  internal delegate void GetUsersCallbackDelegate(bool isSuccess, int offset, int limit, int total, IntPtr userProfileListPtr, IntPtr errorPtr, IntPtr context);

  [MonoPInvokeCallback(typeof(GetUsersCallbackDelegate))]
  private static void _getUsersCallback(bool isSuccess, int offset, int limit, int total, IntPtr userProfileListPtr, IntPtr errorPtr, IntPtr context){
    // Offset, limit and total come from the native reply and are passed to the handler unchanged.
    UserProfileList userProfileList = (userProfileListPtr == IntPtr.Zero) ? null : new UserProfileList (new UserProfileList (userProfileListPtr, false));
    Error error = (errorPtr == IntPtr.Zero) ? null : new Error (new Error(errorPtr, false));

    var callbackContextId = context.ToInt32();
    lock (_callbacksLock)
    if (_pendingCallbacks.ContainsKey (callbackContextId)) {

      Debug.Log ("getUsers callback about to invoke!");

      try{
        var retrievedCallback = (GetUsersDelegate) _pendingCallbacks[callbackContextId];
        GarraTorExt.Post (() =>{
          retrievedCallback (
            isSuccess,
            offset,
            limit,
            total,
            userProfileList,
            error
          );
        });
      }catch( Exception ex){
        Debug.Log (ex.Message);
      }
      Debug.Log ("getUsers callback finished invoking!");
      _pendingCallbacks.Remove (callbackContextId);
    }
  }

  public void sendMessage(StringList userIdArray, Message message, SendMessageDelegate callback){
    int callbackContextId;
    lock (_callbacksLock) {
      callbackContextId = _callbackContextId++;
      _pendingCallbacks.Add (callbackContextId, callback);
    }
    try {
      sendMessage (userIdArray, message, _sendMessageCallback, new IntPtr (callbackContextId));
    } catch {
      // A call refused before it reaches native code never calls back, so its entry goes now.
      lock (_callbacksLock) {
        _pendingCallbacks.Remove (callbackContextId);
      }
      throw;
    }
  }

  public delegate void SendMessageDelegate(bool isSuccess, Error error);
  internal delegate void SendMessageCallbackDelegate(bool isSuccess, IntPtr errorPtr, IntPtr context);

  [MonoPInvokeCallback(typeof(SendMessageCallbackDelegate))]
  private static void _sendMessageCallback(bool isSuccess, IntPtr errorPtr, IntPtr context){
    Error error = (errorPtr == IntPtr.Zero) ? null : new Error (new Error (errorPtr, false));

    // A zero context maps to id 0, the same value ToInt32 gives, so the first request ever made
    // also matches a zero context.
    int callbackContextId = (context == IntPtr.Zero) ? 0 : context.ToInt32 ();
    lock (_callbacksLock)
    if (_pendingCallbacks.ContainsKey (callbackContextId)) {

      Debug.Log ("sendMessage callback about to invoke!");

      try{
        var retrievedCallback = (SendMessageDelegate) _pendingCallbacks[callbackContextId];
        GarraTorExt.Post (() =>{
          retrievedCallback (
            isSuccess,
            error
          );
        });
      }catch( Exception ex){
        Debug.Log (ex.Message);
      }
      Debug.Log ("sendMessage callback finished invoking!");
      _pendingCallbacks.Remove (callbackContextId);
    }
  }

  public delegate void IsAuthValidDeleagate(bool isValid, Error error);
  internal delegate void IsAuthValidCallbackDelegate(bool isValid, IntPtr errorPtr, IntPtr context);

  [MonoPInvokeCallback(typeof(IsAuthValidCallbackDelegate))]
  private static void _isAuthValidCallback(bool isValid, IntPtr errorPtr, IntPtr context){
    Error error = (errorPtr == IntPtr.Zero) ? null : new Error (new Error (errorPtr, false));
    // As in _sendMessageCallback, a zero context resolves to id 0.
    int callbackContextId = (context == IntPtr.Zero) ? 0 : context.ToInt32 ();

    lock (_callbacksLock)
    if (_pendingCallbacks.ContainsKey (callbackContextId)) {

      Debug.Log ("sendMessage callback about to invoke!");

      try{
        // The entry stored by the delegate-based isAuthValid overload is cast back to
        // IsAuthValidDeleagate.
        var retrievedCallback = (IsAuthValidDeleagate) _pendingCallbacks [callbackContextId];
        GarraTorExt.Post (() => {
          retrievedCallback (
            isValid,
            error
          );
        });
      }catch( Exception ex){
        Debug.Log (ex.Message);
      }
      Debug.Log ("sendMessage callback finished invoking!");
      _pendingCallbacks.Remove (callbackContextId);
    }
  }

  /// <summary>
  /// Unlike getProfiles and sendMessage, this method has no cleanup if the native call throws, so
  /// the entry stays in the table.
  /// </summary>
  public void isAuthValid(IsAuthValidDeleagate isAuthValidDelegate){
    int callbackContextId;
    lock (_callbacksLock) {
      callbackContextId = _callbackContextId++;
      _pendingCallbacks.Add (callbackContextId, isAuthValidDelegate);
    }
    isAuthValid (_isAuthValidCallback, new IntPtr (callbackContextId));
  }

  internal delegate void onRetryLoginDelegate(IntPtr corePtr);
  internal delegate void onLoginResultDelegate(IntPtr corePtr, int loginState, IntPtr userAuthPtr,IntPtr errorPtr);

  /// <summary>
  /// Registers the static delegate kept in _onRetryLoginHook, so the native side calls the same
  /// instance for as long as that static field holds it.
  /// </summary>
  private void setOnRetryLogin(onRetryLoginDelegate callback) {
    GarraTorPINVOKE.GarraTorAPI_setOnRetryLogin(swigCPtr, callback);
  }

  private void setOnLoginResult(onLoginResultDelegate callback) {
    GarraTorPINVOKE.GarraTorAPI_setOnLoginResult(swigCPtr, callback);
  }

  public string getApplicationId() {
    string ret = GarraTorPINVOKE.GarraTorAPI_getApplicationId(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enums cross the native boundary as ints and the result is cast back to LGCInitState.
  /// </summary>
  private LGCInitState initialize(string appId, LGCLogLevel logLevel, LGCPhase phase, int timeoutInterval) {
    LGCInitState ret = (LGCInitState)GarraTorPINVOKE.GarraTorAPI_initialize(swigCPtr, appId, (int)logLevel, (int)phase, timeoutInterval);
    // A native exception recorded by the SWIG layer during the call is rethrown here as a managed
    // exception.
    if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void enableCrashReport() {
    GarraTorPINVOKE.GarraTorAPI_enableCrashReport(swigCPtr);
  }

  public void resume() {
    GarraTorPINVOKE.GarraTorAPI_resume(swigCPtr);
  }

  public void pause() {
    GarraTorPINVOKE.GarraTorAPI_pause(swigCPtr);
  }

  public void login(LoginInfo info) {
    // LoginInfo.getCPtr passes a zero handle for a null info. The login outcome comes back later
    // through the OnLoginResult hook, not through a return value.
    GarraTorPINVOKE.GarraTorAPI_login(swigCPtr, LoginInfo.getCPtr(info));
    if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
  }

  public void deleteAuthInfo() {
    GarraTorPINVOKE.GarraTorAPI_deleteAuthInfo(swigCPtr);
  }

  private void getUserProfile(GetUserProfileCallbackDelegate callback, IntPtr context) {
    GarraTorPINVOKE.GarraTorAPI_getUserProfile(swigCPtr, callback, context);
  }

  private void getUserFriends(int offset, int limit, GetUsersCallbackDelegate callback, IntPtr context) {
    GarraTorPINVOKE.GarraTorAPI_getUserFriends(swigCPtr, offset, limit, callback, context);
  }

  private void getGameFriends(int offset, int limit, GetUsersCallbackDelegate callback, IntPtr context) {
    GarraTorPINVOKE.GarraTorAPI_getGameFriends(swigCPtr, offset, limit, callback, context);
  }

  private void getProfiles(StringList userIdList, GetUsersCallbackDelegate callback, IntPtr context) {
    GarraTorPINVOKE.GarraTorAPI_getProfiles(swigCPtr, StringList.getCPtr(userIdList), callback, context);
    if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
  }

  private void sendMessage(StringList userIdList, Message message, SendMessageCallbackDelegate callback, IntPtr context) {
    GarraTorPINVOKE.GarraTorAPI_sendMessage(swigCPtr, StringList.getCPtr(userIdList), Message.getCPtr(message), callback, context);
    if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
  }

  private void isAuthValid(IsAuthValidCallbackDelegate authValidCB, IntPtr context) {
    // __SWIG_0 is the overload taking a function pointer and context, which pairs with
    // _isAuthValidCallback and the pending table.
    GarraTorPINVOKE.GarraTorAPI_isAuthValid__SWIG_0(swigCPtr, authValidCB, context);
  }

  /// <summary>
  /// This overload hands a listener object straight to native code and does not use the
  /// pending-callback table or GarraTorExt.Post.
  /// </summary>
  public void isAuthValid(IsAuthValidListener authValidCB) {
    GarraTorPINVOKE.GarraTorAPI_isAuthValid__SWIG_1(swigCPtr, IsAuthValidListener.getCPtr(authValidCB));
    if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
  }

  private void getNonGameFriends(GetUsersCallbackDelegate callback, IntPtr context) {
    // getNonGameFriends takes no offset or limit. The paging values the handler receives come only
    // from the native reply.
    GarraTorPINVOKE.GarraTorAPI_getNonGameFriends(swigCPtr, callback, context);
  }

}

}
