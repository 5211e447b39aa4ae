/*
 * Presents a growable list of User items held in unmanaged memory through list-style members and
 * enumeration. Every operation passes swigCPtr to a GarraTorPINVOKE call, and calls that can fail
 * then check for a pending exception and rethrow it. Reading by index yields wrappers that borrow
 * the stored item, while CopyTo yields owning wrappers. The nested enumerator records Count when
 * created and stops once the size changes, which is the only kind of modification it detects.
 */
namespace GarraTor {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;

  public class UserList : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<User>
   {
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the unmanaged list on Dispose; lists from GetRange and
    /// Repeat are owned too.
    /// </summary>
    protected bool swigCMemOwn;

    internal UserList(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// foreach casts each element to User, so an element of any other type throws
    /// InvalidCastException before it is added.
    /// </summary>
    public UserList(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (User element in c) {
        this.Add(element);
      }
    }

    public UserList() : this(GarraTorPINVOKE.new_UserList__SWIG_0(), true) {
    }

    public UserList(UserList other) : this(GarraTorPINVOKE.new_UserList__SWIG_1(UserList.getCPtr(other)), true) {
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public UserList(int capacity) : this(GarraTorPINVOKE.new_UserList__SWIG_2(capacity), true) {
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    IEnumerator<User> System.Collections.Generic.IEnumerable<User>.GetEnumerator() 
    {
      return new UserListEnumerator(this);
    }

    IEnumerator System.Collections.IEnumerable.GetEnumerator() 
    {
      return new UserListEnumerator(this);
    }

    /// <summary>
    /// This public overload returns the concrete enumerator type, which foreach binds to directly;
    /// the two explicit interface versions serve callers holding the list as IEnumerable.
    /// </summary>
    public UserListEnumerator GetEnumerator() {
      return new UserListEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class UserListEnumerator : System.Collections.IEnumerator
      , IEnumerator<User>
    {
      private UserList collectionRef;
      /// <summary>
      /// Stays -1 until the first successful MoveNext, then holds the index of currentObject.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// The item read at currentIndex, or null after a failed MoveNext, a Reset or a Dispose.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count taken at construction; MoveNext and Reset compare against it to notice a change in
      /// size.
      /// </summary>
      private int currentSize;

      public UserListEnumerator(UserList collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public User Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          // Reached when the last MoveNext returned false, so there is no item to hand back.
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (User)currentObject;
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
        // With 3 items, calls move to indices 0, 1 and 2; the fourth finds 3 < 3 false and returns
        // false. If an item was added or removed since construction, size differs from currentSize
        // and the move fails even with items left.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // Read through the indexer, so the current item is a wrapper that does not own the
          // stored User.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// The position is cleared before the size check, and the snapshot is not refreshed, so a
      /// list whose size changed throws on every Reset.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the position; the list and its items are left untouched.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

    internal static HandleRef getCPtr(UserList obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer routes through Dispose, which deletes the unmanaged list only if this wrapper
    /// owns it.
    /// </summary>
    ~UserList() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        // A zero handle means the list was already released, so repeat calls fall straight through
        // to SuppressFinalize.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            GarraTorPINVOKE.delete_UserList(swigCPtr);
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
    /// Get returns a borrowing wrapper from getitem; set hands the value's handle to setitem, with
    /// null sent as a zero pointer.
    /// </summary>
    public User this[int index]  {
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
        // The int value is compared with the uint from size(), so both widen to long and negatives
        // are rejected as well; with 5 items, Capacity = 3 throws, while Capacity = 10 reserves
        // room for 10.
        if (value < size())
          throw new System.ArgumentOutOfRangeException("Capacity");
        this.reserve((uint)(value));
      }
    }

    public int Count {
      get {
        // The native size is a uint and is cast to int for the .NET-style Count.
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(User[] array)
    {
      // Copies every item from position 0 into the array starting at its first slot.
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(User[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    public void CopyTo(int index, User[] array, int arrayIndex, int count)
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
      // With Count 4, index 1 and count 3 end at 4 and pass, while index 2 and count 3 end at 5
      // and throw; the array must likewise hold arrayIndex + count slots.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // getitemcopy builds each entry with ownership true, unlike the borrowing wrappers the
      // indexer returns.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    public void Clear() {
      GarraTorPINVOKE.UserList_Clear(swigCPtr);
    }

    public void Add(User x) {
      // A null User is passed as a zero pointer through User.getCPtr.
      GarraTorPINVOKE.UserList_Add(swigCPtr, User.getCPtr(x));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    private uint size() {
      uint ret = GarraTorPINVOKE.UserList_size(swigCPtr);
      return ret;
    }

    private uint capacity() {
      uint ret = GarraTorPINVOKE.UserList_capacity(swigCPtr);
      return ret;
    }

    private void reserve(uint n) {
      GarraTorPINVOKE.UserList_reserve(swigCPtr, n);
    }

    private User getitemcopy(int index) {
      // Ownership true: the returned wrapper deletes the object it receives when disposed.
      User ret = new User(GarraTorPINVOKE.UserList_getitemcopy(swigCPtr, index), true);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private User getitem(int index) {
      // Ownership false: the returned wrapper never deletes the stored item.
      User ret = new User(GarraTorPINVOKE.UserList_getitem(swigCPtr, index), false);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, User val) {
      GarraTorPINVOKE.UserList_setitem(swigCPtr, index, User.getCPtr(val));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(UserList values) {
      GarraTorPINVOKE.UserList_AddRange(swigCPtr, UserList.getCPtr(values));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public UserList GetRange(int index, int count) {
      IntPtr cPtr = GarraTorPINVOKE.UserList_GetRange(swigCPtr, index, count);
      // A zero pointer from the native call becomes null instead of a wrapper; otherwise the
      // caller owns the new list.
      UserList ret = (cPtr == IntPtr.Zero) ? null : new UserList(cPtr, true);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, User x) {
      GarraTorPINVOKE.UserList_Insert(swigCPtr, index, User.getCPtr(x));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, UserList values) {
      GarraTorPINVOKE.UserList_InsertRange(swigCPtr, index, UserList.getCPtr(values));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      GarraTorPINVOKE.UserList_RemoveAt(swigCPtr, index);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      GarraTorPINVOKE.UserList_RemoveRange(swigCPtr, index, count);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public static UserList Repeat(User value, int count) {
      IntPtr cPtr = GarraTorPINVOKE.UserList_Repeat(User.getCPtr(value), count);
      // Same rule as GetRange: zero yields null, anything else an owning UserList.
      UserList ret = (cPtr == IntPtr.Zero) ? null : new UserList(cPtr, true);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      GarraTorPINVOKE.UserList_Reverse__SWIG_0(swigCPtr);
    }

    public void Reverse(int index, int count) {
      GarraTorPINVOKE.UserList_Reverse__SWIG_1(swigCPtr, index, count);
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, UserList values) {
      GarraTorPINVOKE.UserList_SetRange(swigCPtr, index, UserList.getCPtr(values));
      if (GarraTorPINVOKE.SWIGPendingException.Pending) throw GarraTorPINVOKE.SWIGPendingException.Retrieve();
    }

  }
}
