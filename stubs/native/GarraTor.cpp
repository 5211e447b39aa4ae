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
