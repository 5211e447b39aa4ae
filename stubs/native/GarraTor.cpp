// Stand-in for the native GarraTor core (libGarraTor.so), which this machine lacks. It exports every
// entry that GarraTorPINVOKE imports. The data objects and lists do the real work; the service
// calls are a plain stand-in for the game's social and sign-in server, computed from the calls made.
#include <algorithm>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <map>
#include <set>
#include <string>
#include <vector>

#define SWIGEXPORT extern "C" __attribute__ ((visibility("default")))

// Argument errors, raised through the callbacks that the C# side registers.
typedef void (*SWIG_CSharpExceptionArgumentCallback_t)(const char *, const char *);
static SWIG_CSharpExceptionArgumentCallback_t SWIG_argumentCallback = 0;
static SWIG_CSharpExceptionArgumentCallback_t SWIG_argumentNullCallback = 0;
static SWIG_CSharpExceptionArgumentCallback_t SWIG_argumentOutOfRangeCallback = 0;

SWIGEXPORT void SWIGRegisterExceptionArgumentCallbacks_GarraTor(SWIG_CSharpExceptionArgumentCallback_t argumentCallback,
    SWIG_CSharpExceptionArgumentCallback_t argumentNullCallback, SWIG_CSharpExceptionArgumentCallback_t argumentOutOfRangeCallback) {
  SWIG_argumentCallback = argumentCallback;
  SWIG_argumentNullCallback = argumentNullCallback;
  SWIG_argumentOutOfRangeCallback = argumentOutOfRangeCallback;
}

static bool isNull(const void *p, const char *msg) {
  if (!p) SWIG_argumentNullCallback(msg, "");
  return !p;
}
static bool outOfRange(bool failed, const char *param) {
  if (failed) SWIG_argumentOutOfRangeCallback("Argument out of range", param);
  return failed;
}
static bool badRange(bool failed) {
  if (failed) SWIG_argumentCallback("invalid range", "");
  return failed;
}
// Strings returned to C# are freed by its marshaller, so they are malloc'd.
static char *dup(const std::string &s) {
  return strdup(s.c_str());
}

struct User {
  std::string userId, displayName, pictureUrl;
  virtual ~User() {}
};
struct UserProfile : User {
  std::string statusMessage;
};
struct UserAuth {
  std::string accessToken;
  UserProfile profile;
};
struct Error {
  int code;
  std::string message;
};
struct Message {
  std::string text;
};
struct LoginInfo {
  std::string id;
};
typedef std::vector<std::string> StringList;
typedef std::vector<User> UserList;
typedef std::vector<UserProfile> UserProfileList;

// User, UserProfile, UserAuth, Error, Message, LoginInfo, StringList

SWIGEXPORT void *CSharp_new_User__SWIG_0() { return new User(); }
SWIGEXPORT void *CSharp_new_User__SWIG_1(User *rhs) {
  return isNull(rhs, "User const & type is null") ? 0 : new User(*rhs);
}
SWIGEXPORT void CSharp_delete_User(User *self) { delete self; }
SWIGEXPORT void *CSharp_User_CopyData(User *self, User *rhs) {
  if (isNull(rhs, "User const & type is null")) return 0;
  *self = *rhs;
  return self;
}

#define FIELD(T, Name, member) \
  SWIGEXPORT char *CSharp_##T##_get##Name(T *self) { return dup(self->member); } \
  SWIGEXPORT void CSharp_##T##_set##Name(T *self, const char *value) { \
    if (!isNull(value, "null string")) self->member = value; \
  }
FIELD(User, UserId, userId)
FIELD(User, DisplayName, displayName)
FIELD(User, PictureUrl, pictureUrl)
FIELD(UserProfile, StatusMessage, statusMessage)

SWIGEXPORT void *CSharp_new_UserProfile__SWIG_0() { return new UserProfile(); }
SWIGEXPORT void *CSharp_new_UserProfile__SWIG_1(UserProfile *rhs) {
  return isNull(rhs, "UserProfile const & type is null") ? 0 : new UserProfile(*rhs);
}
SWIGEXPORT void CSharp_delete_UserProfile(UserProfile *self) { delete self; }
SWIGEXPORT void *CSharp_UserProfile_CopyData(UserProfile *self, UserProfile *rhs) {
  if (isNull(rhs, "UserProfile const & type is null")) return 0;
  *self = *rhs;
  return self;
}
SWIGEXPORT User *CSharp_UserProfile_SWIGUpcast(UserProfile *p) { return p; }

SWIGEXPORT void *CSharp_new_UserAuth__SWIG_0() { return new UserAuth(); }
SWIGEXPORT void *CSharp_new_UserAuth__SWIG_1(UserAuth *rhs) {
  return isNull(rhs, "UserAuth const & type is null") ? 0 : new UserAuth(*rhs);
}
SWIGEXPORT void *CSharp_new_UserAuth__SWIG_2(const char *token, UserProfile *profile) {
  if (isNull(token, "null string") || isNull(profile, "UserProfile const & type is null")) return 0;
  return new UserAuth{token, *profile};
}
SWIGEXPORT void CSharp_delete_UserAuth(UserAuth *self) { delete self; }
SWIGEXPORT const char *CSharp_UserAuth_getAccessToken(UserAuth *self) { return self->accessToken.c_str(); }
SWIGEXPORT void CSharp_UserAuth_setAccessToken(UserAuth *self, const char *token) {
  if (!isNull(token, "null string")) self->accessToken = token;
}
SWIGEXPORT UserProfile *CSharp_UserAuth_getUserProfile(UserAuth *self) { return &self->profile; }
SWIGEXPORT UserProfile *CSharp_UserAuth_userProfile(UserAuth *self) { return &self->profile; }
SWIGEXPORT void CSharp_UserAuth_setUserProfile(UserAuth *self, UserProfile *profile) {
  if (!isNull(profile, "UserProfile const & type is null")) self->profile = *profile;
}

SWIGEXPORT void *CSharp_new_Error(Error *rhs) {
  return isNull(rhs, "Error const & type is null") ? 0 : new Error(*rhs);
}
SWIGEXPORT void CSharp_delete_Error(Error *self) { delete self; }
SWIGEXPORT int CSharp_Error_getCode(Error *self) { return self->code; }
SWIGEXPORT char *CSharp_Error_getMessage(Error *self) { return dup(self->message); }

SWIGEXPORT void *CSharp_new_Message(const char *text) {
  return isNull(text, "null string") ? 0 : new Message{text};
}
SWIGEXPORT void CSharp_delete_Message(Message *self) { delete self; }
SWIGEXPORT void *CSharp_new_LoginInfo(const char *id) {
  return isNull(id, "null string") ? 0 : new LoginInfo{id};
}
SWIGEXPORT void CSharp_delete_LoginInfo(LoginInfo *self) { delete self; }

SWIGEXPORT void *CSharp_new_StringList() { return new StringList(); }
SWIGEXPORT void CSharp_delete_StringList(StringList *self) { delete self; }
SWIGEXPORT void CSharp_StringList_Add(StringList *self, const char *x) {
  if (!isNull(x, "null string")) self->push_back(x);
}

// UserList and UserProfileList: the same vector calls for each element type.

#define LIST(L, T) \
  static const char *const L##_nullList = "std::vector< " #T " > const & type is null"; \
  static const char *const L##_nullItem = #T " const & type is null"; \
  SWIGEXPORT void *CSharp_new_##L##__SWIG_0() { return new L(); } \
  SWIGEXPORT void *CSharp_new_##L##__SWIG_1(L *other) { \
    return isNull(other, L##_nullList) ? 0 : new L(*other); \
  } \
  SWIGEXPORT void *CSharp_new_##L##__SWIG_2(int capacity) { \
    if (outOfRange(capacity < 0, "capacity")) return 0; \
    L *list = new L(); \
    list->reserve(capacity); \
    return list; \
  } \
  SWIGEXPORT void CSharp_delete_##L(L *self) { delete self; } \
  SWIGEXPORT void CSharp_##L##_Clear(L *self) { self->clear(); } \
  SWIGEXPORT void CSharp_##L##_Add(L *self, T *x) { \
    if (!isNull(x, L##_nullItem)) self->push_back(*x); \
  } \
  SWIGEXPORT unsigned CSharp_##L##_size(L *self) { return self->size(); } \
  SWIGEXPORT unsigned CSharp_##L##_capacity(L *self) { return self->capacity(); } \
  SWIGEXPORT void CSharp_##L##_reserve(L *self, unsigned n) { self->reserve(n); } \
  SWIGEXPORT void *CSharp_##L##_getitemcopy(L *self, int index) { \
    return outOfRange(index < 0 || index >= (int)self->size(), "index") ? 0 : new T((*self)[index]); \
  } \
  SWIGEXPORT T *CSharp_##L##_getitem(L *self, int index) { \
    return outOfRange(index < 0 || index >= (int)self->size(), "index") ? 0 : &(*self)[index]; \
  } \
  SWIGEXPORT void CSharp_##L##_setitem(L *self, int index, T *val) { \
    if (!isNull(val, L##_nullItem) && !outOfRange(index < 0 || index >= (int)self->size(), "index")) \
      (*self)[index] = *val; \
  } \
  SWIGEXPORT void CSharp_##L##_AddRange(L *self, L *values) { \
    if (!isNull(values, L##_nullList)) self->insert(self->end(), values->begin(), values->end()); \
  } \
  static bool L##_badRange(L *self, int index, int count) { \
    return outOfRange(index < 0, "index") || outOfRange(count < 0, "count") || \
      badRange(index + count > (int)self->size()); \
  } \
  SWIGEXPORT void *CSharp_##L##_GetRange(L *self, int index, int count) { \
    if (L##_badRange(self, index, count)) return 0; \
    return new L(self->begin() + index, self->begin() + index + count); \
  } \
  SWIGEXPORT void CSharp_##L##_Insert(L *self, int index, T *x) { \
    if (!isNull(x, L##_nullItem) && !outOfRange(index < 0 || index > (int)self->size(), "index")) \
      self->insert(self->begin() + index, *x); \
  } \
  SWIGEXPORT void CSharp_##L##_InsertRange(L *self, int index, L *values) { \
    if (!isNull(values, L##_nullList) && !outOfRange(index < 0 || index > (int)self->size(), "index")) \
      self->insert(self->begin() + index, values->begin(), values->end()); \
  } \
  SWIGEXPORT void CSharp_##L##_RemoveAt(L *self, int index) { \
    if (!outOfRange(index < 0 || index >= (int)self->size(), "index")) self->erase(self->begin() + index); \
  } \
  SWIGEXPORT void CSharp_##L##_RemoveRange(L *self, int index, int count) { \
    if (!L##_badRange(self, index, count)) self->erase(self->begin() + index, self->begin() + index + count); \
  } \
  SWIGEXPORT void *CSharp_##L##_Repeat(T *value, int count) { \
    if (isNull(value, L##_nullItem) || outOfRange(count < 0, "count")) return 0; \
    return new L(count, *value); \
  } \
  SWIGEXPORT void CSharp_##L##_Reverse__SWIG_0(L *self) { std::reverse(self->begin(), self->end()); } \
  SWIGEXPORT void CSharp_##L##_Reverse__SWIG_1(L *self, int index, int count) { \
    if (!L##_badRange(self, index, count)) std::reverse(self->begin() + index, self->begin() + index + count); \
  } \
  SWIGEXPORT void CSharp_##L##_SetRange(L *self, int index, L *values) { \
    if (isNull(values, L##_nullList) || L##_badRange(self, index, (int)values->size())) return; \
    std::copy(values->begin(), values->end(), self->begin() + index); \
  }
LIST(UserList, User)
LIST(UserProfileList, UserProfile)

// IsAuthValidListener, with the director that calls an override on the C# side.

class IsAuthValidListener {
public:
  virtual ~IsAuthValidListener() {}
  virtual void onIsAuthValidAsyncComplete(bool isValid, Error *error) {}
};

class SwigDirector_IsAuthValidListener : public IsAuthValidListener {
public:
  typedef void (*Callback0)(unsigned isValid, Error *error);
  Callback0 swig_callbackonIsAuthValidAsyncComplete = 0;

  void onIsAuthValidAsyncComplete(bool isValid, Error *error) override {
    if (swig_callbackonIsAuthValidAsyncComplete)
      swig_callbackonIsAuthValidAsyncComplete(isValid, error);
    else
      IsAuthValidListener::onIsAuthValidAsyncComplete(isValid, error);
  }
};

SWIGEXPORT void *CSharp_new_IsAuthValidListener() { return new SwigDirector_IsAuthValidListener(); }
SWIGEXPORT void CSharp_delete_IsAuthValidListener(IsAuthValidListener *self) { delete self; }
SWIGEXPORT void CSharp_IsAuthValidListener_onIsAuthValidAsyncComplete(IsAuthValidListener *self, unsigned isValid, Error *error) {
  self->onIsAuthValidAsyncComplete(isValid, error);
}
SWIGEXPORT void CSharp_IsAuthValidListener_onIsAuthValidAsyncCompleteSwigExplicitIsAuthValidListener(IsAuthValidListener *self, unsigned isValid, Error *error) {
  self->IsAuthValidListener::onIsAuthValidAsyncComplete(isValid, error);
}
SWIGEXPORT void CSharp_IsAuthValidListener_director_connect(IsAuthValidListener *self, SwigDirector_IsAuthValidListener::Callback0 callback0) {
  SwigDirector_IsAuthValidListener *director = dynamic_cast<SwigDirector_IsAuthValidListener *>(self);
  if (director) director->swig_callbackonIsAuthValidAsyncComplete = callback0;
}

// The service: a plain stand-in for the game's social and sign-in server.

enum { LGCInitState_SUCCESS, LGCInitState_FAILURE };
enum { LGCLoginState_SUCCESS, LGCLoginState_FAILURE };
enum { ERROR_INVALID_ARGUMENT = 1, ERROR_NOT_LOGGED_IN = 2, ERROR_UNKNOWN_USER = 3 };

typedef void (*RetryLoginCallback)(void *core);
typedef void (*LoginResultCallback)(void *core, int loginState, UserAuth *auth, Error *error);
typedef void (*GetUserProfileCallback)(unsigned isSuccess, UserProfile *profile, Error *error, void *context);
typedef void (*GetUsersCallback)(unsigned isSuccess, int offset, int limit, int total, UserProfileList *list, Error *error, void *context);
typedef void (*ResultCallback)(unsigned isSuccess, Error *error, void *context);

// The server's user directory, for the whole process: each login id and the app ids it logged in under.
static std::map<std::string, std::set<std::string> > directory;

static UserProfile profileOf(const std::string &id) {
  UserProfile profile;
  profile.userId = id;
  profile.displayName = id;
  return profile;
}

class GarraTorAPI {
public:
  std::string appId;
  int logLevel = 0, phase = 0, timeoutInterval = 0;
  bool crashReport = false, paused = false, retryPending = false;
  UserAuth auth;
  RetryLoginCallback onRetryLogin = 0;
  LoginResultCallback onLoginResult = 0;

  // Only a successful login, whose id is never empty, fills the profile.
  bool loggedIn() const { return !auth.profile.userId.empty(); }

  // Every other user in the directory, in id order: all (which 0), those who logged in under this
  // app (1) or the others (2).
  std::vector<std::string> friends(int which) const {
    std::vector<std::string> ids;
    for (const auto &user : directory) {
      bool inGame = user.second.count(appId) > 0;
      if (user.first != auth.profile.userId && (which == 0 || (which == 1) == inGame))
        ids.push_back(user.first);
    }
    return ids;
  }
};

static GarraTorAPI *instance = 0;

static void failUsers(GetUsersCallback callback, void *context, int offset, int limit, int code, const std::string &message) {
  Error error{code, message};
  callback(0, offset, limit, 0, 0, &error, context);
}

// Pages the friends chosen by which (0 all, 1 game, 2 non-game).
static void pageFriends(GarraTorAPI *self, int which, int offset, int limit, bool whole, GetUsersCallback callback, void *context) {
  if (!self->loggedIn())
    return failUsers(callback, context, offset, limit, ERROR_NOT_LOGGED_IN, "not logged in");
  if (offset < 0 || limit < 0)
    return failUsers(callback, context, offset, limit, ERROR_INVALID_ARGUMENT, "offset and limit must not be negative");
  std::vector<std::string> ids = self->friends(which);
  int total = ids.size();
  if (whole)
    limit = total;
  UserProfileList page;
  for (int i = offset; i < total && i - offset < limit; i++)
    page.push_back(profileOf(ids[i]));
  callback(1, offset, limit, total, &page, 0, context);
}

SWIGEXPORT void *CSharp_GarraTorAPIFactory_createInstance() {
  if (!instance) instance = new GarraTorAPI();
  return instance;
}
SWIGEXPORT void *CSharp_GarraTorAPIFactory_getInstance() { return instance; }
SWIGEXPORT void CSharp_GarraTorAPIFactory_destroyInstance() {
  delete instance;
  instance = 0;
}

SWIGEXPORT void CSharp_GarraTorAPI_setOnRetryLogin(GarraTorAPI *self, RetryLoginCallback callback) { self->onRetryLogin = callback; }
SWIGEXPORT void CSharp_GarraTorAPI_setOnLoginResult(GarraTorAPI *self, LoginResultCallback callback) { self->onLoginResult = callback; }

SWIGEXPORT int CSharp_GarraTorAPI_initialize(GarraTorAPI *self, const char *appId, int logLevel, int phase, int timeoutInterval) {
  if (isNull(appId, "null string") || !*appId) return LGCInitState_FAILURE;
  self->appId = appId;
  self->logLevel = logLevel;
  self->phase = phase;
  self->timeoutInterval = timeoutInterval;
  return LGCInitState_SUCCESS;
}
SWIGEXPORT char *CSharp_GarraTorAPI_getApplicationId(GarraTorAPI *self) { return dup(self->appId); }
SWIGEXPORT void CSharp_GarraTorAPI_enableCrashReport(GarraTorAPI *self) { self->crashReport = true; }
SWIGEXPORT void CSharp_GarraTorAPI_pause(GarraTorAPI *self) { self->paused = true; }
SWIGEXPORT void CSharp_GarraTorAPI_resume(GarraTorAPI *self) {
  self->paused = false;
  if (self->retryPending) {
    self->retryPending = false;
    if (self->onRetryLogin) self->onRetryLogin(self);
  }
}

SWIGEXPORT void CSharp_GarraTorAPI_deleteAuthInfo(GarraTorAPI *self) {
  self->auth = UserAuth();
}

SWIGEXPORT void CSharp_GarraTorAPI_login(GarraTorAPI *self, LoginInfo *info) {
  if (isNull(info, "LoginInfo const & type is null")) return;
  if (self->paused) {
    self->retryPending = true;
    return;
  }
  if (info->id.empty()) {
    CSharp_GarraTorAPI_deleteAuthInfo(self);
    Error error{ERROR_INVALID_ARGUMENT, "login id is empty"};
    if (self->onLoginResult) self->onLoginResult(self, LGCLoginState_FAILURE, 0, &error);
    return;
  }
  directory[info->id].insert(self->appId);
  self->auth.accessToken = self->appId + ":" + info->id;
  self->auth.profile = profileOf(info->id);
  if (self->onLoginResult) self->onLoginResult(self, LGCLoginState_SUCCESS, &self->auth, 0);
}

SWIGEXPORT void CSharp_GarraTorAPI_isAuthValid__SWIG_0(GarraTorAPI *self, ResultCallback callback, void *context) {
  callback(self->loggedIn(), 0, context);
}
SWIGEXPORT void CSharp_GarraTorAPI_isAuthValid__SWIG_1(GarraTorAPI *self, IsAuthValidListener *listener) {
  if (!isNull(listener, "IsAuthValidListener const & type is null"))
    listener->onIsAuthValidAsyncComplete(self->loggedIn(), 0);
}

SWIGEXPORT void CSharp_GarraTorAPI_getUserProfile(GarraTorAPI *self, GetUserProfileCallback callback, void *context) {
  if (self->loggedIn())
    return callback(1, &self->auth.profile, 0, context);
  Error error{ERROR_NOT_LOGGED_IN, "not logged in"};
  callback(0, 0, &error, context);
}

SWIGEXPORT void CSharp_GarraTorAPI_getUserFriends(GarraTorAPI *self, int offset, int limit, GetUsersCallback callback, void *context) {
  pageFriends(self, 0, offset, limit, false, callback, context);
}
SWIGEXPORT void CSharp_GarraTorAPI_getGameFriends(GarraTorAPI *self, int offset, int limit, GetUsersCallback callback, void *context) {
  pageFriends(self, 1, offset, limit, false, callback, context);
}
SWIGEXPORT void CSharp_GarraTorAPI_getNonGameFriends(GarraTorAPI *self, GetUsersCallback callback, void *context) {
  pageFriends(self, 2, 0, 0, true, callback, context);
}

SWIGEXPORT void CSharp_GarraTorAPI_getProfiles(GarraTorAPI *self, StringList *ids, GetUsersCallback callback, void *context) {
  if (isNull(ids, "StringList const & type is null")) return;
  int count = ids->size();
  UserProfileList profiles;
  for (const std::string &id : *ids) {
    if (!directory.count(id))
      return failUsers(callback, context, 0, count, ERROR_UNKNOWN_USER, "unknown user: " + id);
    profiles.push_back(profileOf(id));
  }
  callback(1, 0, count, count, &profiles, 0, context);
}

SWIGEXPORT void CSharp_GarraTorAPI_sendMessage(GarraTorAPI *self, StringList *ids, Message *message, ResultCallback callback, void *context) {
  if (isNull(ids, "StringList const & type is null") || isNull(message, "Message const & type is null")) return;
  auto fail = [&](int code, const std::string &text) {
    Error error{code, text};
    callback(0, &error, context);
  };
  if (!self->loggedIn()) return fail(ERROR_NOT_LOGGED_IN, "not logged in");
  if (ids->empty()) return fail(ERROR_INVALID_ARGUMENT, "no recipients");
  if (message->text.empty()) return fail(ERROR_INVALID_ARGUMENT, "message text is empty");
  std::vector<std::string> friends = self->friends(0);
  std::string to;
  for (const std::string &id : *ids) {
    if (std::find(friends.begin(), friends.end(), id) == friends.end())
      return fail(ERROR_UNKNOWN_USER, "not a friend: " + id);
    to += (to.empty() ? "" : ", ") + id;
  }
  printf("message from %s to %s: %s\n", self->auth.profile.userId.c_str(), to.c_str(), message->text.c_str());
  fflush(stdout);
  callback(1, 0, context);
}
