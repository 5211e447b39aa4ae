/*
 * Tests for the GarraTorAPI core, which the factory creates and destroys as a single instance.
 * Each test calls Start to get a freshly initialized core, whose static login handlers record into
 * this class's fields. Each test then logs in one or more ids so the later friend, profile and
 * message queries can find those users. Callback-style requests deliver nothing until
 * Engine.RunFrame runs, which each test asserts before and after that frame. The error codes
 * checked are 1 for bad input, 2 after the auth info is deleted, and 3 for an unknown or
 * non-friend id.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GarraTor;
using UnityEngine;
using Xunit;

namespace GarraTor.Tests {

public class ServiceTests {
  /// <summary>
  /// Starts at FAILURE, so a SUCCESS reading can only come from a delivered OnLoginResult.
  /// </summary>
  LGCLoginState loginState = LGCLoginState.LGCLoginState_FAILURE;
  UserAuth loginAuth;
  Error loginError;
  /// <summary>
  /// xUnit builds a new instance of the class for each test, so these counters start at zero in
  /// every test.
  /// </summary>
  int loginResults, retries;

  // A fresh core, initialized under appId, with this test's login handlers.
  GarraTorAPI Start(string appId) {
    // Destroying first makes createInstance return a new core. The two handlers below are static,
    // so each Start replaces whatever the previous test installed.
    GarraTorAPIFactory.destroyInstance();
    GarraTorAPI api = GarraTorAPIFactory.createInstance();
    GarraTorAPI.OnLoginResult = (state, auth, error) => { loginResults++; loginState = state; loginAuth = auth; loginError = error; };
    GarraTorAPI.OnRetryLogin = () => retries++;
    Assert.Equal(LGCInitState.LGCInitState_SUCCESS, api.init(appId, LGCLogLevel.LGCLogLevel_DEBUG, LGCPhase.LGCPhase_TEST, 30));
    return api;
  }

  /// <summary>
  /// Runs one frame so the login result is delivered before the caller issues queries that need the
  /// user.
  /// </summary>
  static void Login(GarraTorAPI api, string id) {
    api.login(new LoginInfo(id));
    Engine.RunFrame();
  }

  static StringList Ids(params string[] ids) {
    StringList list = new StringList();
    foreach (string id in ids)
      list.Add(id);
    return list;
  }

  /// <summary>
  /// Joins ids in list order, e.g. a list of b then a gives "profiles-b,profiles-a", so the asserts
  /// also check order.
  /// </summary>
  static string Ids(UserProfileList profiles) {
    return string.Join(",", profiles.Select(p => p.getUserId()));
  }

  [Fact]
  public void FactoryCreatesGetsAndDestroys() {
    // Clears any instance a previous test left behind, so the null check is meaningful.
    GarraTorAPIFactory.destroyInstance();
    Assert.Null(GarraTorAPIFactory.getInstance());
    Assert.NotNull(GarraTorAPIFactory.createInstance());
    Assert.NotNull(GarraTorAPIFactory.getInstance());
    GarraTorAPIFactory.destroyInstance();
    Assert.Null(GarraTorAPIFactory.getInstance());
  }

  [Fact]
  public void InitKeepsTheAppIdAndRefusesAnEmptyOne() {
    GarraTorAPI api = Start("init-app");
    Assert.Equal("init-app", api.getApplicationId());
    // An empty id returns FAILURE, while a null id throws instead.
    Assert.Equal(LGCInitState.LGCInitState_FAILURE, api.init("", LGCLogLevel.LGCLogLevel_ERROR, LGCPhase.LGCPhase_LIVE, 30));
    Assert.Throws<ArgumentNullException>(() => api.init(null, LGCLogLevel.LGCLogLevel_ERROR, LGCPhase.LGCPhase_LIVE, 30));
  }

  [Fact]
  public void LoginResultArrivesOnTheNextFrame() {
    GarraTorAPI api = Start("login-app");
    // A full collection and finalizer pass runs between Start and login, and the handler must
    // still fire on the frame.
    GC.Collect();
    GC.WaitForPendingFinalizers();
    api.login(new LoginInfo("login-user"));
    Assert.Equal(0, loginResults);
    Engine.RunFrame();
    Assert.Equal(1, loginResults);
    Assert.Equal(LGCLoginState.LGCLoginState_SUCCESS, loginState);
    Assert.Null(loginError);
    Assert.NotEmpty(loginAuth.getAccessToken());
    Assert.Equal("login-user", loginAuth.getUserProfile().getUserId());
    Assert.Equal("login-user", loginAuth.getUserProfile().getDisplayName());
  }

  [Fact]
  public void LoginFailsForAnEmptyIdAndThrowsForNull() {
    GarraTorAPI api = Start("login-app");
    // An empty id still delivers a result on the frame, as FAILURE with no auth and error code 1.
    Login(api, "");
    Assert.Equal(LGCLoginState.LGCLoginState_FAILURE, loginState);
    Assert.Null(loginAuth);
    Assert.Equal(1, loginError.getCode());
    Assert.Throws<ArgumentNullException>(() => api.login(null));
  }

  [Fact]
  public void LoginWhilePausedIsRetriedOnResume() {
    GarraTorAPI api = Start("retry-app");
    api.pause();
    // A login made while paused never produces a login result. Instead OnRetryLogin fires once, on
    // the first frame after resume.
    api.login(new LoginInfo("retry-user"));
    api.resume();
    Assert.Equal(0, retries);
    Engine.RunFrame();
    Assert.Equal(1, retries);
    Assert.Equal(0, loginResults);
  }

  [Fact]
  public void ResumeWithoutAPausedLoginDoesNotRetry() {
    GarraTorAPI api = Start("lifecycle-app");
    // Resuming with no login made during the pause must not trigger a retry, even with crash
    // reporting enabled.
    api.enableCrashReport();
    api.pause();
    api.resume();
    Engine.RunFrame();
    Assert.Equal(0, retries);
  }

  class Listener : IsAuthValidListener {
    public bool? valid;
    /// <summary>
    /// Stores the last reported value. valid stays null until a callback arrives.
    /// </summary>
    public override void onIsAuthValidAsyncComplete(bool isValid, Error error) {
      valid = isValid;
    }
  }

  /// <summary>
  /// Checks that a subclass which overrides nothing still receives the callback.
  /// </summary>
  class InheritingListener : Listener {
  }

  [Fact]
  public void AuthIsValidUntilDeleted() {
    GarraTorAPI api = Start("auth-app");
    Login(api, "auth-user");
    bool? valid = null;
    api.isAuthValid((isValid, error) => valid = isValid);
    Assert.Null(valid);
    Engine.RunFrame();
    Assert.True(valid);
    Listener listener = new Listener();
    // Unlike the lambda overload, the listener overload is asserted right after the call, with no
    // frame in between.
    api.isAuthValid(listener);
    Assert.True(listener.valid);
    Listener inheriting = new InheritingListener();
    api.isAuthValid(inheriting);
    Assert.True(inheriting.valid);

    // After the auth info is deleted, both overloads report false.
    api.deleteAuthInfo();
    api.isAuthValid((isValid, error) => valid = isValid);
    Engine.RunFrame();
    Assert.False(valid);
    api.isAuthValid(listener);
    Assert.False(listener.valid);
  }

  [Fact]
  public void UserProfileIsTheLoggedInOne() {
    GarraTorAPI api = Start("profile-app");
    Login(api, "profile-user");
    UserProfile profile = null;
    api.getUserProfile((isSuccess, myProfile, error) => profile = myProfile);
    Assert.Null(profile);
    Engine.RunFrame();
    Assert.Equal("profile-user", profile.getUserId());

    api.deleteAuthInfo();
    Error failure = null;
    api.getUserProfile((isSuccess, myProfile, error) => failure = error);
    Engine.RunFrame();
    Assert.Equal(2, failure.getCode());
  }

  [Fact]
  public void EachResultIsDeliveredWhenRequestsComeFromSeveralThreads() {
    GarraTorAPI api = Start("thread-app");
    Login(api, "thread-user");
    int delivered = 0;
    // Four tasks of 50000 requests each make 200000 callbacks, and one frame must deliver every
    // one.
    Action requests = () => { for (int i = 0; i < 50000; i++) api.getUserProfile((ok, profile, error) => delivered++); };
    Task.WaitAll(Task.Run(requests), Task.Run(requests), Task.Run(requests), Task.Run(requests));
    Engine.RunFrame();
    Assert.Equal(200000, delivered);
  }

  [Fact]
  public void FriendsAreSplitByApp() {
    // friends-b is logged in under another app before the core is recreated. It must still appear
    // among the non-game friends, so the user registry outlives destroyInstance.
    GarraTorAPI api = Start("other-app");
    Login(api, "friends-b");
    api = Start("friends-app");
    Login(api, "friends-a");
    Login(api, "friends-c");
    Login(api, "friends-me");

    int gameTotal = 0, nonGameTotal = 0;
    UserProfileList game = null, nonGame = null;
    // friends-me, the last login, is the caller. Its game friends are the other users of the same
    // app, friends-a and friends-c, giving a total of 2.
    api.getGameFriends(0, 10, (ok, offset, limit, total, list, error) => { gameTotal = total; game = list; });
    api.getNonGameFriends((ok, offset, limit, total, list, error) => { nonGameTotal = total; nonGame = list; });
    int[] page = null;
    UserProfileList pageList = null;
    // The offset and limit are echoed back, and the total counts game plus non-game friends. The
    // page holds two entries in ascending ordinal order.
    api.getUserFriends(1, 2, (ok, offset, limit, total, list, error) => { page = new[] { offset, limit, total }; pageList = list; });
    Error failure = null;
    // A negative offset fails with code 1.
    api.getUserFriends(-1, 2, (ok, offset, limit, total, list, error) => failure = error);
    Assert.Null(game);
    Engine.RunFrame();

    Assert.Equal("friends-a,friends-c", Ids(game));
    Assert.Equal(2, gameTotal);
    Assert.Contains("friends-b", Ids(nonGame).Split(','));
    Assert.DoesNotContain("friends-me", Ids(nonGame).Split(','));
    Assert.Equal(nonGame.Count, nonGameTotal);
    Assert.Equal(new[] { 1, 2, gameTotal + nonGameTotal }, page);
    Assert.Equal(2, pageList.Count);
    Assert.True(string.CompareOrdinal(pageList[0].getUserId(), pageList[1].getUserId()) < 0);
    Assert.Equal(1, failure.getCode());
  }

  [Fact]
  public void ProfilesAreFoundByIdAndAnUnknownIdFails() {
    GarraTorAPI api = Start("profiles-app");
    Login(api, "profiles-a");
    Login(api, "profiles-b");
    UserProfileList profiles = null;
    // Profiles come back in the requested order (b, a), not sorted.
    api.getProfiles(Ids("profiles-b", "profiles-a"), (ok, offset, limit, total, list, error) => profiles = list);
    Error failure = null;
    // One unknown id fails the whole request with code 3, and the message names that id.
    api.getProfiles(Ids("profiles-a", "profiles-nobody"), (ok, offset, limit, total, list, error) => failure = error);
    Assert.Null(profiles);
    Engine.RunFrame();
    Assert.Equal("profiles-b,profiles-a", Ids(profiles));
    Assert.Equal(3, failure.getCode());
    Assert.Contains("profiles-nobody", failure.getMessage());
  }

  [Fact]
  public void MessagesGoToFriendsOnly() {
    GarraTorAPI api = Start("message-app");
    Login(api, "message-friend");
    Login(api, "message-me");
    bool sent = false;
    // message-friend and message-me share an app, so sending succeeds. Adding a never-logged-in id
    // fails the send with code 3.
    api.sendMessage(Ids("message-friend"), new Message("hello"), (isSuccess, error) => sent = isSuccess);
    Error failure = null;
    api.sendMessage(Ids("message-friend", "message-stranger"), new Message("hello"), (isSuccess, error) => failure = error);
    Assert.False(sent);
    Engine.RunFrame();
    Assert.True(sent);
    Assert.Equal(3, failure.getCode());
  }
}

}
