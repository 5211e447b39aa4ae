/*
 * Exercises the data wrappers against the native library: values and copies of users, profiles and
 * auth objects, argument errors coming back as managed exceptions, and the list wrappers' calls,
 * enumerator and range checks. Each test builds its own objects through NewUser and NewProfile.
 * The assembly attribute runs tests one at a time, so no two call into the native library at once.
 */
using System;
using System.Linq;
using GarraTor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarraTor.Tests {

public class DataTests {
  static User NewUser(string id) {
    User user = new User();
    user.setUserId(id);
    return user;
  }

  static UserProfile NewProfile(string id, string status) {
    UserProfile profile = new UserProfile();
    profile.setUserId(id);
    profile.setStatusMessage(status);
    return profile;
  }

  static string Ids(System.Collections.Generic.IEnumerable<User> users) {
    return string.Join(",", users.Select(u => u.getUserId()));
  }

  [Fact]
  public void UserValuesCopyAndCopyData() {
    User user = NewUser("u1");
    user.setDisplayName("One");
    user.setPictureUrl("http://pictures/u1");
    // The copy is made before the rename, and keeping "u1" shows that the constructor copies
    // values rather than sharing them.
    User copy = new User(user);
    user.setUserId("u2");
    Assert.Equal("u1", copy.getUserId());
    Assert.Equal("One", copy.getDisplayName());
    Assert.Equal("http://pictures/u1", copy.getPictureUrl());

    User target = new User();
    // CopyData copies user, by then "u2", into target; the returned object edits target, so
    // setting "Two" changes target and leaves user at "One".
    User view = target.CopyData(user);
    Assert.Equal("u2", target.getUserId());
    view.setDisplayName("Two");
    Assert.Equal("Two", target.getDisplayName());
    Assert.Equal("One", user.getDisplayName());
  }

  [Fact]
  public void UserProfileAndUserAuthValues() {
    UserProfile profile = NewProfile("p1", "busy");
    profile.setDisplayName("Pat");
    UserProfile copy = new UserProfile(profile);
    profile.setStatusMessage("away");
    Assert.Equal("busy", copy.getStatusMessage());
    Assert.Equal("Pat", copy.getDisplayName());
    // A fresh profile given CopyData picks up "away", the value after the change.
    Assert.Equal("away", new UserProfile().CopyData(profile).getStatusMessage());

    UserAuth auth = new UserAuth("token-1", profile);
    // Renaming the profile after building the auth leaves the auth at "p1", so the constructor
    // copied the profile.
    profile.setUserId("p2");
    Assert.Equal("token-1", auth.getAccessToken());
    Assert.Equal("p1", auth.getUserProfile().getUserId());
    auth.setUserProfile(profile);
    auth.setAccessToken("token-2");
    UserAuth authCopy = new UserAuth(auth);
    // A change made through userProfile shows in getUserProfile. authCopy, taken before the
    // change, still reads "away".
    auth.userProfile().setStatusMessage("changed");
    Assert.Equal("changed", auth.getUserProfile().getStatusMessage());
    Assert.Equal("p2", authCopy.userProfile().getUserId());
    Assert.Equal("away", authCopy.getUserProfile().getStatusMessage());
    Assert.Equal("token-2", authCopy.getAccessToken());
  }

  [Fact]
  public void NullValuesThrowArgumentNull() {
    User user = new User();
    Assert.Throws<ArgumentNullException>(() => user.setUserId(null));
    Assert.Throws<ArgumentNullException>(() => user.CopyData(null));
    Assert.Throws<ArgumentNullException>(() => new UserProfile((UserProfile)null));
    Assert.Throws<ArgumentNullException>(() => new UserAuth(null, new UserProfile()));
    Assert.Throws<ArgumentNullException>(() => new UserAuth("token", null));
    // After five failed calls the object still works, so each pending exception was taken and none
    // is left to trip the next call.
    user.setUserId("after");
    Assert.Equal("after", user.getUserId());
  }

  [Fact]
  public void UserListCalls() {
    UserList list = new UserList(new[] { NewUser("a"), NewUser("b") });
    list.Add(NewUser("c"));
    list.Insert(0, NewUser("z"));
    list.AddRange(UserList.Repeat(NewUser("r"), 2));
    list.InsertRange(1, new UserList(new[] { NewUser("x"), NewUser("y") }));
    // Trace: a,b; Add gives a,b,c; Insert at 0 gives z,a,b,c; AddRange of two r gives z,a,b,c,r,r;
    // InsertRange at 1 gives z,x,y,a,b,c,r,r.
    Assert.Equal("z,x,y,a,b,c,r,r", Ids(list));

    list[2] = NewUser("Y");
    Assert.Equal("Y", list[2].getUserId());
    Assert.Equal("x,Y,a", Ids(list.GetRange(1, 3)));
    list.RemoveAt(0);
    // RemoveAt(0) gives x,Y,a,b,c,r,r; RemoveRange(4, 2) then drops c and one r.
    list.RemoveRange(4, 2);
    Assert.Equal("x,Y,a,b,r", Ids(list));
    list.Reverse();
    list.Reverse(1, 3);
    // Reverse gives r,b,a,Y,x; Reverse(1, 3) turns b,a,Y around in place.
    Assert.Equal("r,Y,a,b,x", Ids(list));
    list.SetRange(3, new UserList(new[] { NewUser("s"), NewUser("t") }));
    // SetRange(3, ...) overwrites b and x in place, so the count stays 5.
    Assert.Equal("r,Y,a,s,t", Ids(list));

    User[] array = new User[6];
    // CopyTo at index 1 fills array[1] to array[5]; array[1] still reads "r" after list[0] is
    // renamed.
    list.CopyTo(array, 1);
    list[0].setUserId("changed");
    Assert.Equal("r", array[1].getUserId());
    UserList copy = new UserList(list);
    list.Clear();
    Assert.Equal(0, list.Count);
    Assert.Equal(5, copy.Count);

    UserList reserved = new UserList(10);
    // Checked with >= because reserving may allot more than asked.
    Assert.True(reserved.Capacity >= 10);
    reserved.Capacity = 20;
    Assert.True(reserved.Capacity >= 20);
  }

  [Fact]
  public void UserListEnumeratorEndsWhenTheSizeChanges() {
    UserList list = new UserList(new[] { NewUser("a"), NewUser("b"), NewUser("c") });
    UserList.UserListEnumerator e = list.GetEnumerator();
    // Current throws before the first MoveNext; once RemoveAt changes the size, MoveNext returns
    // false, and Current and Reset both throw.
    Assert.Throws<InvalidOperationException>(() => e.Current);
    Assert.True(e.MoveNext());
    Assert.Equal("a", e.Current.getUserId());
    list.RemoveAt(2);
    Assert.False(e.MoveNext());
    Assert.Throws<InvalidOperationException>(() => e.Current);
    Assert.Throws<InvalidOperationException>(() => e.Reset());
  }

  [Fact]
  public void UserListErrorsComeBackAsManagedExceptions() {
    UserList list = new UserList(new[] { NewUser("a"), NewUser("b") });
    // Index 2 on a two-item list is out of range, as are negative indexes and counts.
    Assert.Throws<ArgumentOutOfRangeException>(() => list[2]);
    Assert.Throws<ArgumentOutOfRangeException>(() => list.RemoveAt(-1));
    Assert.Throws<ArgumentOutOfRangeException>(() => list.Insert(3, NewUser("c")));
    Assert.Throws<ArgumentOutOfRangeException>(() => list.GetRange(0, -1));
    Assert.Throws<ArgumentOutOfRangeException>(() => new UserList(-1));
    Assert.Throws<ArgumentOutOfRangeException>(() => list.Capacity = 1);
    // Start 1 and count 2 are each valid but run past the end, which gives ArgumentException
    // rather than out of range.
    Assert.Throws<ArgumentException>(() => list.GetRange(1, 2));
    Assert.Throws<ArgumentException>(() => list.RemoveRange(2, 1));
    Assert.Throws<ArgumentException>(() => list.SetRange(1, new UserList(new[] { NewUser("c"), NewUser("d") })));
    Assert.Throws<ArgumentException>(() => list.CopyTo(1, new User[5], 0, 2));
    Assert.Throws<ArgumentNullException>(() => list.Add(null));
    Assert.Throws<ArgumentNullException>(() => list[0] = null);
    Assert.Throws<ArgumentNullException>(() => list.AddRange(null));
    // None of the failed calls changed the list.
    Assert.Equal("a,b", Ids(list));
  }

  [Fact]
  public void UserProfileListHoldsProfiles() {
    UserProfileList list = new UserProfileList();
    list.Add(NewProfile("p1", "one"));
    list.AddRange(UserProfileList.Repeat(NewProfile("p2", "two"), 2));
    list.Insert(1, NewProfile("p0", "zero"));
    // Insert at 1 puts p0 between p1 and the two copies of p2.
    Assert.Equal("p1,p0,p2,p2", string.Join(",", list.Select(p => p.getUserId())));
    Assert.Equal("zero", list[1].getStatusMessage());
    UserProfile[] array = new UserProfile[4];
    list.CopyTo(array);
    Assert.Equal("two", array[3].getStatusMessage());
    Assert.Throws<ArgumentOutOfRangeException>(() => list[4]);
    Assert.Throws<ArgumentException>(() => list.GetRange(3, 2));
  }
}

}
