// Does the game's part (calls every job of the binding) and the engine's part (runs frames of the
// UnityEngine stand-in until the handlers have run), printing what comes back.
using System;
using System.Linq;
using GarraTor;
using UnityEngine;

static class Program {
  // Handlers asked for and not run yet.
  static int pending = 0;

  /// <summary>
  /// Counts one handler as pending, makes the call, then runs engine frames until that handler has
  /// counted itself down. It stops after 100 frames, so a handler that never comes cannot hang the
  /// program. Frames are needed because the dispatcher runs queued handlers only in Update.
  /// </summary>
  static void Call(Action call) {
    pending++;
    call();
    for (int frame = 0; pending > 0 && frame < 100; frame++)
      Engine.RunFrame();
  }

  static string Describe(Error error) {
    return (error == null) ? "no error" : "error " + error.getCode() + ": " + error.getMessage();
  }

  static GarraTorAPI.GetUsersDelegate PrintUsers(string what) {
    // Every list-returning call shares this handler shape; what labels the printed line, and a
    // null list prints as a dash.
    return (isSuccess, offset, limit, total, list, error) => {
      pending--;
      string users = (list == null) ? "-" : string.Join(", ", list.Select(p => p.getUserId() + " (" + p.getDisplayName() + ")"));
      Console.WriteLine(what + ": " + (isSuccess ? "ok" : "failed") + ", offset " + offset + ", limit " + limit + ", total " + total + ": " + users + "; " + Describe(error));
    };
  }

  static StringList ToList(string[] ids) {
    StringList list = new StringList();
    foreach (string id in ids)
      list.Add(id);
    return list;
  }

  static int Main(string[] args) {
    if (args.Length != 6) {
      Console.Error.WriteLine("usage: Example <appId> <loginId> <message> <otherAppId> <gameFriend,...> <otherAppFriend,...>");
      return 2;
    }
    string appId = args[0], loginId = args[1], text = args[2], otherAppId = args[3];
    // Empty entries are dropped, so "a,,b" gives two ids and an empty argument gives none.
    string[] gameFriends = args[4].Split(',', StringSplitOptions.RemoveEmptyEntries);
    string[] otherFriends = args[5].Split(',', StringSplitOptions.RemoveEmptyEntries);

    // login takes no handler of its own, so its outcome is counted down here; a null auth prints a
    // dash for the user.
    GarraTorAPI.OnLoginResult = (state, auth, error) => {
      pending--;
      string user = (auth == null) ? "-" : auth.getUserProfile().getUserId() + ", token " + auth.getAccessToken();
      Console.WriteLine("login: " + state + ", user " + user + "; " + Describe(error));
    };
    GarraTorAPI.OnRetryLogin = () => {
      pending--;
      Console.WriteLine("retry login: asked");
    };

    GarraTorAPI api = GarraTorAPIFactory.createInstance();
    Console.WriteLine("instance: " + (GarraTorAPIFactory.getInstance() == null ? "missing" : "created"));
    // otherAppId is initialised first and each of its friends logged in, then appId and its
    // friends; loginId logs in afterwards, with appId the last one initialised.
    foreach (var (app, friends) in new[] { (otherAppId, otherFriends), (appId, gameFriends) }) {
      LGCInitState state = api.init(app, LGCLogLevel.LGCLogLevel_INFO, LGCPhase.LGCPhase_TEST, 30);
      Console.WriteLine("init: " + state + ", application id " + api.getApplicationId());
      foreach (string id in friends)
        Call(() => api.login(new LoginInfo(id)));
    }
    Call(() => api.login(new LoginInfo(loginId)));

    GarraTorAPI.IsAuthValidDeleagate printAuth = (isValid, error) => {
      pending--;
      Console.WriteLine("auth valid: " + isValid + "; " + Describe(error));
    };
    Call(() => api.isAuthValid(printAuth));
    Call(() => api.getUserProfile((isSuccess, profile, error) => {
      pending--;
      string user = (profile == null) ? "-" : profile.getUserId() + " (" + profile.getDisplayName() + ")";
      Console.WriteLine("profile: " + (isSuccess ? "ok" : "failed") + ", " + user + "; " + Describe(error));
    }));
    // Offset 0 and then 2, each with limit 2, ask for friends one and two, then three and four.
    Call(() => api.getUserFriends(0, 2, PrintUsers("user friends, first page")));
    Call(() => api.getUserFriends(2, 2, PrintUsers("user friends, second page")));
    Call(() => api.getGameFriends(0, 10, PrintUsers("game friends")));
    Call(() => api.getNonGameFriends(PrintUsers("non-game friends")));
    // Asks for the profiles of both friend lists joined, game friends first.
    Call(() => api.getProfiles(ToList(gameFriends.Concat(otherFriends).ToArray()), PrintUsers("profiles")));
    Call(() => api.sendMessage(ToList(gameFriends), new Message(text), (isSuccess, error) => {
      pending--;
      Console.WriteLine("message: " + (isSuccess ? "sent" : "failed") + "; " + Describe(error));
    }));

    api.enableCrashReport();
    api.pause();
    // The login is made while paused and resume is called in the same step, so the frames that
    // wait for the result run after resume.
    Call(() => {
      api.login(new LoginInfo(loginId));
      api.resume();
    });
    api.deleteAuthInfo();
    Console.WriteLine("auth info: deleted");
    // Same handler as before, now run after deleteAuthInfo.
    Call(() => api.isAuthValid(printAuth));
    GarraTorAPIFactory.destroyInstance();
    Console.WriteLine("instance: " + (GarraTorAPIFactory.getInstance() == null ? "destroyed" : "still there"));
    return 0;
  }
}
