/*
 * Declares the entry points of the native GarraTor library and turns argument errors reported by
 * native code into managed exceptions. Loading this class creates the helper, whose static
 * constructor hands three managed delegates to the library. When native code rejects an argument
 * it calls one of them, which stores an exception in a slot private to the calling thread. The
 * wrapper classes test Pending right after a native call and throw what Retrieve returns, so the
 * error surfaces on the thread that made the call.
 */
namespace GarraTor {

using System;
using System.Runtime.InteropServices;

class GarraTorPINVOKE {

  /// <summary>
  /// Its static constructor runs once, when the static field below first creates an instance, and
  /// registers the three setters with the library.
  /// </summary>
  protected class SWIGExceptionHelper {

    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates are held in static fields so the garbage collector cannot reclaim them while
    /// the library keeps pointers to them; a collected delegate would fail when native code next
    /// called it.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Hands the three setters to the library in the order plain argument, null argument,
    /// out-of-range argument.
    /// </summary>
    [DllImport("GarraTor", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_GarraTor")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_GarraTor(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Any exception already pending on this thread is taken first and kept as the inner exception;
    /// taking it also empties the slot, so Set does not find it occupied.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      // This exception type takes no inner exception in the paramName, message form, so an earlier
      // pending exception survives only as text, as in "bad index Inner Exception: " followed by
      // its message.
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new ArgumentNullException(paramName, message));
    }
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new ArgumentOutOfRangeException(paramName, message));
    }

    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacksArgument_GarraTor(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance is what runs the helper's static constructor and so registers the
  /// callbacks.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds at most one pending exception per thread, plus a count of pending exceptions across all
  /// threads.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread sees its own slot, so an error set while one thread is in native code is never
    /// thrown on another.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Lets Pending and Retrieve return at once when no thread has anything pending, without
    /// reading the thread-local slot.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static object exceptionsLock = new object();

    /// <summary>
    /// True only when the count is positive and this thread's slot is filled; an exception pending
    /// on another thread leaves it false here.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      // A second exception arriving while one is still held means the first was never thrown. The
      // fatal exception carries both, the earlier one as text and the new one as inner.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when this thread has nothing pending; otherwise it empties the slot and lowers
    /// the count, so each stored exception is handed out once. Callers throw the result right after
    /// checking Pending.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Empty, but declaring it keeps the class from being marked beforefieldinit. The helper field is
  /// therefore initialised before any member is first used, the first native call included, so the
  /// callbacks are registered before native code can need them.
  /// </summary>
  static GarraTorPINVOKE() {
  }


  /// <summary>
  /// Factory entry points for the native API object; create and get return a raw pointer rather
  /// than a handle.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPIFactory_createInstance")]
  public static extern IntPtr GarraTorAPIFactory_createInstance();

  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPIFactory_getInstance")]
  public static extern IntPtr GarraTorAPIFactory_getInstance();

  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPIFactory_destroyInstance")]
  public static extern void GarraTorAPIFactory_destroyInstance();

  /// <summary>
  /// The library keeps this delegate, so the managed side must keep it reachable for as long as the
  /// library may call it.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_setOnRetryLogin")]
  public static extern void GarraTorAPI_setOnRetryLogin(HandleRef jarg1, GarraTorAPI.onRetryLoginDelegate jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_setOnLoginResult")]
  public static extern void GarraTorAPI_setOnLoginResult(HandleRef jarg1, GarraTorAPI.onLoginResultDelegate jarg2);

  /// <summary>
  /// The returned string is marshalled from native memory into a new managed string.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_getApplicationId")]
  public static extern string GarraTorAPI_getApplicationId(HandleRef jarg1);

  /// <summary>
  /// Takes the application id and three ints and returns an int. Enum values passed through it
  /// cross as their numbers, so the managed enums must keep the order the library expects.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_initialize")]
  public static extern int GarraTorAPI_initialize(HandleRef jarg1, string jarg2, int jarg3, int jarg4, int jarg5);

  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_enableCrashReport")]
  public static extern void GarraTorAPI_enableCrashReport(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_resume")]
  public static extern void GarraTorAPI_resume(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_pause")]
  public static extern void GarraTorAPI_pause(HandleRef jarg1);

  /// <summary>
  /// HandleRef keeps the wrapper reachable until the call returns, so its finalizer cannot free the
  /// native object during the call.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_login")]
  public static extern void GarraTorAPI_login(HandleRef jarg1, HandleRef jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_deleteAuthInfo")]
  public static extern void GarraTorAPI_deleteAuthInfo(HandleRef jarg1);

  /// <summary>
  /// The asynchronous calls each take a callback delegate followed by a raw pointer; the result
  /// comes back through the delegate rather than as a return value.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_getUserProfile")]
  public static extern void GarraTorAPI_getUserProfile(HandleRef jarg1, GarraTorAPI.GetUserProfileCallbackDelegate jarg2, IntPtr jarg3);

  /// <summary>
  /// getUserFriends and getGameFriends share a shape: two ints, then the same user-list callback
  /// type that getProfiles and getNonGameFriends use.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_getUserFriends")]
  public static extern void GarraTorAPI_getUserFriends(HandleRef jarg1, int jarg2, int jarg3, GarraTorAPI.GetUsersCallbackDelegate jarg4, IntPtr jarg5);

  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_getGameFriends")]
  public static extern void GarraTorAPI_getGameFriends(HandleRef jarg1, int jarg2, int jarg3, GarraTorAPI.GetUsersCallbackDelegate jarg4, IntPtr jarg5);

  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_getProfiles")]
  public static extern void GarraTorAPI_getProfiles(HandleRef jarg1, HandleRef jarg2, GarraTorAPI.GetUsersCallbackDelegate jarg3, IntPtr jarg4);

  /// <summary>
  /// Takes two object handles after the API handle, ahead of its callback and pointer.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_sendMessage")]
  public static extern void GarraTorAPI_sendMessage(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, GarraTorAPI.SendMessageCallbackDelegate jarg4, IntPtr jarg5);

  /// <summary>
  /// isAuthValid has two forms: one with a callback delegate and pointer, and one taking a single
  /// object handle instead.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_isAuthValid__SWIG_0")]
  public static extern void GarraTorAPI_isAuthValid__SWIG_0(HandleRef jarg1, GarraTorAPI.IsAuthValidCallbackDelegate jarg2, IntPtr jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_isAuthValid__SWIG_1")]
  public static extern void GarraTorAPI_isAuthValid__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_GarraTorAPI_getNonGameFriends")]
  public static extern void GarraTorAPI_getNonGameFriends(HandleRef jarg1, GarraTorAPI.GetUsersCallbackDelegate jarg2, IntPtr jarg3);

  /// <summary>
  /// Listener entry points: create, delete, and two for the completion method, one plain and one
  /// with an Explicit suffix.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_new_IsAuthValidListener")]
  public static extern IntPtr new_IsAuthValidListener();

  [DllImport("GarraTor", EntryPoint="CSharp_delete_IsAuthValidListener")]
  public static extern void delete_IsAuthValidListener(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_IsAuthValidListener_onIsAuthValidAsyncComplete")]
  public static extern void IsAuthValidListener_onIsAuthValidAsyncComplete(HandleRef jarg1, bool jarg2, HandleRef jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_IsAuthValidListener_onIsAuthValidAsyncCompleteSwigExplicitIsAuthValidListener")]
  public static extern void IsAuthValidListener_onIsAuthValidAsyncCompleteSwigExplicitIsAuthValidListener(HandleRef jarg1, bool jarg2, HandleRef jarg3);

  /// <summary>
  /// Gives the library a managed delegate for the listener's completion method, so native calls on
  /// the listener can reach managed code; the delegate must stay reachable while it is connected.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_IsAuthValidListener_director_connect")]
  public static extern void IsAuthValidListener_director_connect(HandleRef jarg1, IsAuthValidListener.SwigDelegateIsAuthValidListener_0 delegate0);

  /// <summary>
  /// Each data type has a default constructor, a copying constructor taking a handle, and a delete.
  /// CopyData takes target, then source, and returns a pointer; the tests show that editing the
  /// returned object changes the target.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_new_User__SWIG_0")]
  public static extern IntPtr new_User__SWIG_0();

  [DllImport("GarraTor", EntryPoint="CSharp_new_User__SWIG_1")]
  public static extern IntPtr new_User__SWIG_1(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_delete_User")]
  public static extern void delete_User(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_User_CopyData")]
  public static extern IntPtr User_CopyData(HandleRef jarg1, HandleRef jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_new_UserProfile__SWIG_0")]
  public static extern IntPtr new_UserProfile__SWIG_0();

  [DllImport("GarraTor", EntryPoint="CSharp_new_UserProfile__SWIG_1")]
  public static extern IntPtr new_UserProfile__SWIG_1(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_delete_UserProfile")]
  public static extern void delete_UserProfile(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfile_CopyData")]
  public static extern IntPtr UserProfile_CopyData(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Getters return marshalled strings and setters take one; the tests show a null value ending in
  /// ArgumentNullException.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_User_getUserId")]
  public static extern string User_getUserId(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_User_setUserId")]
  public static extern void User_setUserId(HandleRef jarg1, string jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_User_getDisplayName")]
  public static extern string User_getDisplayName(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_User_setDisplayName")]
  public static extern void User_setDisplayName(HandleRef jarg1, string jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_User_getPictureUrl")]
  public static extern string User_getPictureUrl(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_User_setPictureUrl")]
  public static extern void User_setPictureUrl(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The status message belongs to UserProfile alone; the other User fields are reached on a
  /// profile through the upcast below.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_UserProfile_getStatusMessage")]
  public static extern string UserProfile_getStatusMessage(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfile_setStatusMessage")]
  public static extern void UserProfile_setStatusMessage(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Converts a UserProfile pointer to the pointer for its User part, for use with the User entry
  /// points.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_UserProfile_SWIGUpcast")]
  public static extern IntPtr UserProfile_SWIGUpcast(IntPtr jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_new_UserAuth__SWIG_0")]
  public static extern IntPtr new_UserAuth__SWIG_0();

  [DllImport("GarraTor", EntryPoint="CSharp_new_UserAuth__SWIG_1")]
  public static extern IntPtr new_UserAuth__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Builds a UserAuth from an access token and a profile handle; the tests show that later changes
  /// to that profile are not seen, so it is copied.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_new_UserAuth__SWIG_2")]
  public static extern IntPtr new_UserAuth__SWIG_2(string jarg1, HandleRef jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_delete_UserAuth")]
  public static extern void delete_UserAuth(HandleRef jarg1);

  /// <summary>
  /// Unlike the other getters, this returns a raw pointer rather than a marshalled string, so it is
  /// converted on the managed side.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_UserAuth_getAccessToken")]
  public static extern IntPtr UserAuth_getAccessToken(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserAuth_setAccessToken")]
  public static extern void UserAuth_setAccessToken(HandleRef jarg1, string jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_UserAuth_getUserProfile")]
  public static extern IntPtr UserAuth_getUserProfile(HandleRef jarg1);

  /// <summary>
  /// The tests change a status through userProfile and read the change back through getUserProfile,
  /// so userProfile reaches the profile held by the auth.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_UserAuth_userProfile")]
  public static extern IntPtr UserAuth_userProfile(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserAuth_setUserProfile")]
  public static extern void UserAuth_setUserProfile(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// List constructors: empty, a copy of another list handle, and one taking an int capacity.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_new_UserList__SWIG_0")]
  public static extern IntPtr new_UserList__SWIG_0();

  [DllImport("GarraTor", EntryPoint="CSharp_new_UserList__SWIG_1")]
  public static extern IntPtr new_UserList__SWIG_1(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_new_UserList__SWIG_2")]
  public static extern IntPtr new_UserList__SWIG_2(int jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_delete_UserList")]
  public static extern void delete_UserList(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_Clear")]
  public static extern void UserList_Clear(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_Add")]
  public static extern void UserList_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_size")]
  public static extern uint UserList_size(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_capacity")]
  public static extern uint UserList_capacity(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_reserve")]
  public static extern void UserList_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Both take an index and return a raw pointer; the tests show an index equal to the count ending
  /// in ArgumentOutOfRangeException.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_UserList_getitemcopy")]
  public static extern IntPtr UserList_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_getitem")]
  public static extern IntPtr UserList_getitem(HandleRef jarg1, int jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_setitem")]
  public static extern void UserList_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_AddRange")]
  public static extern void UserList_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// GetRange and Repeat return a raw list pointer, while the others in this group change the list
  /// in place.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_UserList_GetRange")]
  public static extern IntPtr UserList_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_Insert")]
  public static extern void UserList_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_InsertRange")]
  public static extern void UserList_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_RemoveAt")]
  public static extern void UserList_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_RemoveRange")]
  public static extern void UserList_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_Repeat")]
  public static extern IntPtr UserList_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Reverse has a whole-list form and one taking an index and a count; SetRange overwrites from an
  /// index and leaves the count unchanged.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_UserList_Reverse__SWIG_0")]
  public static extern void UserList_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_Reverse__SWIG_1")]
  public static extern void UserList_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_UserList_SetRange")]
  public static extern void UserList_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// UserProfileList repeats the UserList entry points one for one, over profiles.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_new_UserProfileList__SWIG_0")]
  public static extern IntPtr new_UserProfileList__SWIG_0();

  [DllImport("GarraTor", EntryPoint="CSharp_new_UserProfileList__SWIG_1")]
  public static extern IntPtr new_UserProfileList__SWIG_1(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_new_UserProfileList__SWIG_2")]
  public static extern IntPtr new_UserProfileList__SWIG_2(int jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_delete_UserProfileList")]
  public static extern void delete_UserProfileList(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_Clear")]
  public static extern void UserProfileList_Clear(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_Add")]
  public static extern void UserProfileList_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_size")]
  public static extern uint UserProfileList_size(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_capacity")]
  public static extern uint UserProfileList_capacity(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_reserve")]
  public static extern void UserProfileList_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_getitemcopy")]
  public static extern IntPtr UserProfileList_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_getitem")]
  public static extern IntPtr UserProfileList_getitem(HandleRef jarg1, int jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_setitem")]
  public static extern void UserProfileList_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_AddRange")]
  public static extern void UserProfileList_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_GetRange")]
  public static extern IntPtr UserProfileList_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_Insert")]
  public static extern void UserProfileList_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_InsertRange")]
  public static extern void UserProfileList_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_RemoveAt")]
  public static extern void UserProfileList_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_RemoveRange")]
  public static extern void UserProfileList_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_Repeat")]
  public static extern IntPtr UserProfileList_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_Reverse__SWIG_0")]
  public static extern void UserProfileList_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_Reverse__SWIG_1")]
  public static extern void UserProfileList_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("GarraTor", EntryPoint="CSharp_UserProfileList_SetRange")]
  public static extern void UserProfileList_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// An Error can only be copied from another error's handle; its fields have getters and no
  /// setters.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_new_Error")]
  public static extern IntPtr new_Error(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_delete_Error")]
  public static extern void delete_Error(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_Error_getCode")]
  public static extern int Error_getCode(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_Error_getMessage")]
  public static extern string Error_getMessage(HandleRef jarg1);

  /// <summary>
  /// Message and LoginInfo are built from a single string and have no getters here.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_new_Message")]
  public static extern IntPtr new_Message(string jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_delete_Message")]
  public static extern void delete_Message(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_new_LoginInfo")]
  public static extern IntPtr new_LoginInfo(string jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_delete_LoginInfo")]
  public static extern void delete_LoginInfo(HandleRef jarg1);

  /// <summary>
  /// A StringList can be created, deleted and added to, but not read back from managed code.
  /// </summary>
  [DllImport("GarraTor", EntryPoint="CSharp_new_StringList")]
  public static extern IntPtr new_StringList();

  [DllImport("GarraTor", EntryPoint="CSharp_delete_StringList")]
  public static extern void delete_StringList(HandleRef jarg1);

  [DllImport("GarraTor", EntryPoint="CSharp_StringList_Add")]
  public static extern void StringList_Add(HandleRef jarg1, string jarg2);
}

}
