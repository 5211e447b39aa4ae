/*
 * Holds an unmanaged, growable list of UserProfile items and exposes it with list-style members
 * and typed enumeration. Each member hands swigCPtr to a GarraTorPINVOKE call, and calls that can
 * fail then test for a pending exception and rethrow it. Items read by index are borrowing
 * wrappers, while CopyTo fills the array with owning ones. The nested enumerator snapshots the
 * size when created and refuses to move once the size differs, without spotting changes to single
 * items.
 */
namespace GarraTor {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;

  public class UserProfileList : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<UserProfile>
   {
    private HandleRef swigCPtr;
    /// <summary>
    /// True when Dispose must delete the unmanaged list; set for lists built here and for results
    /// of GetRange and Repeat.
    /// </summary>
    protected bool swigCMemOwn;

    internal UserProfileList(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Each element is cast to UserProfile by foreach, so a plain User or any other type throws
    /// InvalidCastException.
    /// </summary>
    public UserProfileList(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (UserProfile element in c) {
        this.Add(element);
      }
    }

    public UserProfileList() : this(GarraTorPINVOKE.new_UserProfileList__SWIG_0(), true) {
    }

    public UserProfileList(UserProfileList other) : this(GarraTorPINVOKE.new_UserProfileList__SWIG_1(UserProfileList.getCPtr(other)), true) {
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public UserProfileList(int capacity) : this(GarraTorPINVOKE.new_UserProfileList__SWIG_2(capacity), true) {
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    IEnumerator<UserProfile> System.Collections.Generic.IEnumerable<UserProfile>.GetEnumerator() 
    {
      return new UserProfileListEnumerator(this);
    }

    IEnumerator System.Collections.IEnumerable.GetEnumerator() 
    {
      return new UserProfileListEnumerator(this);
    }

    /// <summary>
    /// foreach uses this public overload with its concrete type; the explicit interface versions
    /// cover callers typed as IEnumerable or IEnumerable&lt;UserProfile&gt;.
    /// </summary>
    public UserProfileListEnumerator GetEnumerator() {
      return new UserProfileListEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class UserProfileListEnumerator : System.Collections.IEnumerator
      , IEnumerator<UserProfile>
    {
      private UserProfileList collectionRef;
      /// <summary>
      /// -1 before the first successful MoveNext; afterwards the index of currentObject.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Item fetched at currentIndex, reset to null whenever MoveNext fails or Reset or Dispose
      /// runs.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Size captured at construction and compared with the live Count on every MoveNext and
      /// Reset.
      /// </summary>
      private int currentSize;

      public UserProfileListEnumerator(UserProfileList collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public UserProfile Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          // A null item after a started enumeration means the last MoveNext failed.
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (UserProfile)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // For 2 profiles, calls land on indices 0 and 1 and the third returns false because 2 < 2
        // is false. Inserting or removing a profile mid-loop makes size differ from currentSize,
        // so the next call fails.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // The indexer gives a non-owning wrapper, so disposing Current does not delete the
          // stored profile.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Clears the position before checking the size; since currentSize is never updated, a
      /// resized list makes every Reset throw.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Clears only the cursor; nothing in the list is released.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

    internal static HandleRef getCPtr(UserProfileList obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~UserProfileList() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        // Once the handle is zero the delete is skipped, so Dispose can run again safely from the
        // finalizer.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            GarraTorPINVOKE.delete_UserProfileList(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public bool IsFixedSize {
      get {
        return false;
      }
    }

    public bool IsReadOnly {
      get {
        return false;
      }
    }

    /// <summary>
    /// Get borrows the stored profile through getitem; set passes the value's handle to setitem,
    /// with null becoming a zero pointer.
    /// </summary>
    public UserProfile this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        // Comparing the int value with the uint size widens both to long, so a negative value also
        // throws; with 4 profiles, 2 throws and 8 reserves room for 8.
        if (value < size())
          throw new System.ArgumentOutOfRangeException("Capacity");
        this.reserve((uint)(value));
      }
    }

    public int Count {
      get {
        // The native count is a uint, cast to int here.
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(UserProfile[] array)
    {
      // Copies the whole list, starting at the array's first slot.
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(UserProfile[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    public void CopyTo(int index, UserProfile[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      if (array.Rank > 1)
        throw new ArgumentException("Multi dimensional array.", "array");
      // For Count 5, index 3 with count 2 ends at 5 and passes, while count 3 ends at 6 and
      // throws; arrayIndex + count must also fit within array.Length.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Entries come from getitemcopy with ownership true, so each array element deletes its own
      // object when disposed.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    public void Clear() {
      GarraTorPINVOKE.UserProfileList_Clear(swigCPtr);
    }

    public void Add(UserProfile x) {
      // UserProfile.getCPtr turns a null argument into a zero pointer for the native call.
      GarraTorPINVOKE.UserProfileList_Add(swigCPtr, UserProfile.getCPtr(x));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    private uint size() {
      uint ret = GarraTorPINVOKE.UserProfileList_size(swigCPtr);
      return ret;
    }

    private uint capacity() {
      uint ret = GarraTorPINVOKE.UserProfileList_capacity(swigCPtr);
      return ret;
    }

    private void reserve(uint n) {
      GarraTorPINVOKE.UserProfileList_reserve(swigCPtr, n);
    }

    private UserProfile getitemcopy(int index) {
      // Ownership true: the wrapper deletes what it receives when disposed.
      UserProfile ret = new UserProfile(GarraTorPINVOKE.UserProfileList_getitemcopy(swigCPtr, index), true);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private UserProfile getitem(int index) {
      // Ownership false: the wrapper never deletes the profile stored in the list.
      UserProfile ret = new UserProfile(GarraTorPINVOKE.UserProfileList_getitem(swigCPtr, index), false);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, UserProfile val) {
      GarraTorPINVOKE.UserProfileList_setitem(swigCPtr, index, UserProfile.getCPtr(val));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(UserProfileList values) {
      GarraTorPINVOKE.UserProfileList_AddRange(swigCPtr, UserProfileList.getCPtr(values));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public UserProfileList GetRange(int index, int count) {
      IntPtr cPtr = GarraTorPINVOKE.UserProfileList_GetRange(swigCPtr, index, count);
      // A zero result yields null; any other pointer is wrapped as a list the caller owns.
      UserProfileList ret = (cPtr == IntPtr.Zero) ? null : new UserProfileList(cPtr, true);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, UserProfile x) {
      GarraTorPINVOKE.UserProfileList_Insert(swigCPtr, index, UserProfile.getCPtr(x));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, UserProfileList values) {
      GarraTorPINVOKE.UserProfileList_InsertRange(swigCPtr, index, UserProfileList.getCPtr(values));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      GarraTorPINVOKE.UserProfileList_RemoveAt(swigCPtr, index);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      GarraTorPINVOKE.UserProfileList_RemoveRange(swigCPtr, index, count);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public static UserProfileList Repeat(UserProfile value, int count) {
      IntPtr cPtr = GarraTorPINVOKE.UserProfileList_Repeat(UserProfile.getCPtr(value), count);
      // As in GetRange, zero becomes null and anything else an owning UserProfileList.
      UserProfileList ret = (cPtr == IntPtr.Zero) ? null : new UserProfileList(cPtr, true);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      GarraTorPINVOKE.UserProfileList_Reverse__SWIG_0(swigCPtr);
    }

    public void Reverse(int index, int count) {
      GarraTorPINVOKE.UserProfileList_Reverse__SWIG_1(swigCPtr, index, count);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, UserProfileList values) {
      GarraTorPINVOKE.UserProfileList_SetRange(swigCPtr, index, UserProfileList.getCPtr(values));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

  }
}
