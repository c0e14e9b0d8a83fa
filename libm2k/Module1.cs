/*
 * Wraps two native vectors, one of int and one of
 * SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t, as .NET collections, and sends
 * every storage operation through libm2kPINVOKE using the wrapper's HandleRef. Each wrapper holds
 * a native pointer plus an ownership flag, and Dispose or the finalizer deletes the native vector
 * only when that flag is set. Many calls check libm2kPINVOKE.SWIGPendingException right after the
 * native call returns, so errors raised natively come back as managed exceptions. Each class has a
 * nested enumerator that reads through the indexer and stops once the element count differs from
 * the count at its creation.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Lists of int kept in native memory; Count, the indexer and every edit call into libm2kPINVOKE
/// instead of a managed array.
/// </summary>
public class VectorI : IDisposable, System.Collections.Generic.IList<int>, System.Collections.Generic.IEnumerable<int>, System.Collections.IEnumerable {
    /// <summary>
    /// Native pointer to the vector; HandleRef keeps this wrapper reachable while a P/Invoke call
    /// that uses the pointer is running.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native vector; Dispose clears it before deleting so
    /// the delete runs at most once.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// Wraps an existing native pointer; the public constructors, GetRange and Repeat pass true
    /// here so the new wrapper owns its vector.
    /// </summary>
    internal VectorI(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
    }
    /// <summary>
    /// A null wrapper becomes a zero handle, so native calls such as AddRange or the copy
    /// constructor receive a null pointer rather than a NullReferenceException.
    /// </summary>
    internal static HandleRef getCPtr(VectorI obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    /// <summary>
    /// Finalizer path: passes false, but Dispose(bool) does the same work either way.
    /// </summary>
    ~VectorI() {
        Dispose(false);
    }
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Locks on the instance so a finalizer and an explicit Dispose cannot both delete the same
    /// vector.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
        lock (this) {
            if (swigCPtr.Handle != IntPtr.Zero) {
                // A non-owning wrapper only forgets its pointer; the vector is left for whoever
                // owns it.
                if (swigCMemOwn) {
                    swigCMemOwn = false;
                    libm2kPINVOKE.delete_VectorI(swigCPtr);
                }
                // Zeroing the handle makes later Dispose calls do nothing, and the
                // pending-exception checks aside, native calls after this receive a zero pointer.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
        }
    }
    /// <summary>
    /// Chains to the parameterless constructor first, so a native vector exists before any Add; a
    /// null argument therefore throws only after that vector is allocated.
    /// </summary>
    public VectorI(System.Collections.IEnumerable c) : this() {
        if (c == null)
            throw new ArgumentNullException("c");
        System.Collections.IEnumerator enumerator = c.GetEnumerator();
        try {
            while (enumerator.MoveNext()) {
                // Unboxes each element, so a sequence holding anything other than a boxed int
                // throws InvalidCastException partway through, leaving the elements already added
                // in the native vector.
                int element = (int)enumerator.Current;
                Add(element);
            }
        }
        finally {
            // The non-generic enumerator may or may not be disposable, so it is disposed only when
            // it implements IDisposable.
            if (enumerator is IDisposable)
                ((IDisposable)enumerator).Dispose();
        }
    }
    /// <summary>
    /// Same copy loop as the non-generic constructor, but elements are already typed as int, so no
    /// unboxing can fail.
    /// </summary>
    public VectorI(System.Collections.Generic.IEnumerable<int> c) : this() {
        if (c == null)
            throw new ArgumentNullException("c");
        System.Collections.Generic.IEnumerator<int> enumerator = c.GetEnumerator();
        try {
            while (enumerator.MoveNext()) {
                int element = (int)enumerator.Current;
                Add(element);
            }
        }
        finally {
            if (enumerator != null)
                enumerator.Dispose();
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
    public int this[int index] {
        get {
            return getitem(index);
        }
        set {
            setitem(index, value);
        }
    }
    /// <summary>
    /// The getter narrows the native unsigned capacity to int; the setter grows the reservation
    /// without changing Count.
    /// </summary>
    public int Capacity {
        get {
            return (int)capacity();
        }
        set {
            // Refuses to shrink below the current element count: with Count 3, setting 2 throws,
            // while setting 10 calls reserve(10).
            if (value < (int)size())
                throw new ArgumentOutOfRangeException("Capacity");
            reserve((uint)value);
        }
    }
    /// <summary>
    /// Asks the native vector each time, so the value reflects changes made through any wrapper
    /// that shares the same pointer.
    /// </summary>
    public int Count {
        get {
            return (int)size();
        }
    }
    public bool IsSynchronized {
        get {
            return false;
        }
    }
    /// <summary>
    /// Copies every element starting at array position 0; the four-argument overload does all the
    /// checks.
    /// </summary>
    public void CopyTo(int[] array) {
        CopyTo(0, array, 0, this.Count);
    }
    public void CopyTo(int[] array, int arrayIndex) {
        CopyTo(0, array, arrayIndex, this.Count);
    }
    /// <summary>
    /// Checks all arguments before copying anything, so a failing call leaves the destination array
    /// untouched.
    /// </summary>
    public void CopyTo(int index, int[] array, int arrayIndex, int count) {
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
        // Both source and destination ranges must fit: with Count 5, index 2 and count 3 pass
        // because 2 + 3 = 5, but count 4 throws.
        if (index + count > this.Count || arrayIndex + count > array.Length)
            throw new ArgumentException("Number of elements to copy is too large.");
        // Reads each element through getitemcopy, one native call per element, and stores it with
        // Array.SetValue.
        for (int i = 0; i < count; i++)
            array.SetValue(getitemcopy(index + i), arrayIndex + i);
    }
    /// <summary>
    /// Allocates an array of the current Count and fills it with the whole vector, so an empty
    /// vector yields an empty array.
    /// </summary>
    public int[] ToArray() {
        int[] array = new int[this.Count];
        this.CopyTo(array);
        return array;
    }
    System.Collections.Generic.IEnumerator<int> System.Collections.Generic.IEnumerable<int>.GetEnumerator() {
        return new VectorIEnumerator(this);
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
        return new VectorIEnumerator(this);
    }
    /// <summary>
    /// Public typed overload lets foreach use VectorIEnumerator directly; the two explicit
    /// interface versions above return the same enumerator type.
    /// </summary>
    public VectorIEnumerator GetEnumerator() {
        return new VectorIEnumerator(this);
    }
    /// <summary>
    /// Clear and Add do not check for a pending native exception, unlike most of the index-taking
    /// methods below.
    /// </summary>
    public void Clear() {
        libm2kPINVOKE.VectorI_Clear(swigCPtr);
    }
    public void Add(int x) {
        libm2kPINVOKE.VectorI_Add(swigCPtr, x);
    }
    private uint size() {
        uint ret = libm2kPINVOKE.VectorI_size(swigCPtr);
        return ret;
    }
    private uint capacity() {
        uint ret = libm2kPINVOKE.VectorI_capacity(swigCPtr);
        return ret;
    }
    private void reserve(uint n) {
        libm2kPINVOKE.VectorI_reserve(swigCPtr, n);
    }
    /// <summary>
    /// Allocates an empty native vector and owns it; the other constructors chain here or to one of
    /// the allocating overloads.
    /// </summary>
    public VectorI() : this(libm2kPINVOKE.new_VectorI__SWIG_0(), true) {
    }
    /// <summary>
    /// Builds a new owning native vector from the other wrapper's pointer; a null argument arrives
    /// as a zero handle through getCPtr.
    /// </summary>
    public VectorI(VectorI other) : this(libm2kPINVOKE.new_VectorI__SWIG_1(getCPtr(other)), true) {
        // Surfaces an error raised during native construction as a managed exception before the
        // new object reaches the caller.
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    /// <summary>
    /// The argument goes to a separate native constructor; Count of the result is read from the
    /// native side like any other vector.
    /// </summary>
    public VectorI(int capacity) : this(libm2kPINVOKE.new_VectorI__SWIG_2(capacity), true) {
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    /// <summary>
    /// Used only by CopyTo, so ToArray and the CopyTo overloads read through this path rather than
    /// the indexer.
    /// </summary>
    private int getitemcopy(int index) {
        int ret = libm2kPINVOKE.VectorI_getitemcopy(swigCPtr, index);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    /// <summary>
    /// Backs the indexer getter; an out-of-range index is reported through the pending-exception
    /// check.
    /// </summary>
    private int getitem(int index) {
        int ret = libm2kPINVOKE.VectorI_getitem(swigCPtr, index);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    /// <summary>
    /// Backs the indexer setter; the element count does not change, so running enumerators are not
    /// invalidated.
    /// </summary>
    private void setitem(int index, int val) {
        libm2kPINVOKE.VectorI_setitem(swigCPtr, index, val);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public void AddRange(VectorI values) {
        libm2kPINVOKE.VectorI_AddRange(swigCPtr, getCPtr(values));
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public VectorI GetRange(int index, int count) {
        IntPtr cPtr = libm2kPINVOKE.VectorI_GetRange(swigCPtr, index, count);
        // A zero pointer from the native call becomes null; otherwise the returned range is
        // wrapped as an owned vector.
        VectorI ret = (cPtr == IntPtr.Zero) ? null : new VectorI(cPtr, true);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    public void Insert(int index, int x) {
        libm2kPINVOKE.VectorI_Insert(swigCPtr, index, x);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public void InsertRange(int index, VectorI values) {
        libm2kPINVOKE.VectorI_InsertRange(swigCPtr, index, getCPtr(values));
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public void RemoveAt(int index) {
        libm2kPINVOKE.VectorI_RemoveAt(swigCPtr, index);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public void RemoveRange(int index, int count) {
        libm2kPINVOKE.VectorI_RemoveRange(swigCPtr, index, count);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    /// <summary>
    /// Static factory; like GetRange it returns null for a zero native pointer and otherwise an
    /// owning wrapper.
    /// </summary>
    public static VectorI Repeat(int value, int count) {
        IntPtr cPtr = libm2kPINVOKE.VectorI_Repeat(value, count);
        VectorI ret = (cPtr == IntPtr.Zero) ? null : new VectorI(cPtr, true);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    public void Reverse() {
        libm2kPINVOKE.VectorI_Reverse__SWIG_0(swigCPtr);
    }
    public void Reverse(int index, int count) {
        libm2kPINVOKE.VectorI_Reverse__SWIG_1(swigCPtr, index, count);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public void SetRange(int index, VectorI values) {
        libm2kPINVOKE.VectorI_SetRange(swigCPtr, index, getCPtr(values));
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public bool Contains(int value) {
        bool ret = libm2kPINVOKE.VectorI_Contains(swigCPtr, value);
        return ret;
    }
    /// <summary>
    /// Returns whatever index the native search yields, with no managed check or pending-exception
    /// test.
    /// </summary>
    public int IndexOf(int value) {
        int ret = libm2kPINVOKE.VectorI_IndexOf(swigCPtr, value);
        return ret;
    }
    public int LastIndexOf(int value) {
        int ret = libm2kPINVOKE.VectorI_LastIndexOf(swigCPtr, value);
        return ret;
    }
    /// <summary>
    /// Returns the native result directly; unlike RemoveAt it does not check for a pending native
    /// exception.
    /// </summary>
    public bool Remove(int value) {
        bool ret = libm2kPINVOKE.VectorI_Remove(swigCPtr, value);
        return ret;
    }
    /// <summary>
    /// Enumerator that walks the vector by index through the wrapper's indexer, so each step makes
    /// one native call.
    /// </summary>
    public sealed class VectorIEnumerator : System.Collections.Generic.IEnumerator<int>, IDisposable, System.Collections.IEnumerator
    {
        private VectorI collectionRef;
        private int currentIndex;
        private object currentObject;
        /// <summary>
        /// Count at creation; MoveNext compares against it to detect insertions or removals made
        /// while enumerating.
        /// </summary>
        private int currentSize;
    
        public VectorIEnumerator(VectorI collection) {
            collectionRef = collection;
            currentIndex = -1;
            currentObject = null;
            // The count is read once here, so a vector changed before the first MoveNext already
            // counts as modified.
            currentSize = collectionRef.Count;
        }
    
        // Type-safe iterator Current
        public int Current
        {
            get {
                // -1 means MoveNext has not yet succeeded, or Reset or Dispose has run.
                if (currentIndex == -1)
                    throw new InvalidOperationException("Enumeration not started.");
                if (currentIndex > currentSize - 1)
                    throw new InvalidOperationException("Enumeration finished.");
                // currentObject is cleared whenever MoveNext returns false, so after a failed step
                // because of a size change Current reports modification.
                if (currentObject == null)
                    throw new InvalidOperationException("Collection modified.");
                return (int)currentObject;
            }
        }
    
        // Type-unsafe IEnumerator.Current
        object System.Collections.IEnumerator.Current
        {
            get {
                return Current;
            }
        }
    
        /// <summary>
        /// Advances only while the next index is below the live Count and that Count still equals
        /// the one captured at creation.
        /// </summary>
        public bool MoveNext() {
            int size = collectionRef.Count;
            // Example: captured size 3 and index 2 gives 3 < 3 false, ending the walk; a size
            // change to 4 also ends it.
            bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
            if (moveOkay) {
                currentIndex++;
                // Boxes the element read now, so later assignments through the indexer do not
                // change what Current returns for this step.
                currentObject = collectionRef[currentIndex];
            } else {
                currentObject = null;
            }
            return moveOkay;
        }
    
        /// <summary>
        /// Rewinds to before the first element but keeps the original captured size, so Reset
        /// cannot adopt a new Count.
        /// </summary>
        public void Reset() {
            currentIndex = -1;
            currentObject = null;
            // Throws after the rewind has already happened, so the enumerator is left reset yet
            // still tied to the old size.
            if (collectionRef.Count != currentSize) {
                throw new InvalidOperationException("Collection modified.");
            }
        }

        /// <summary>
        /// Only resets position; the vector is neither released nor touched.
        /// </summary>
        public void Dispose() {
            currentIndex = -1;
            currentObject = null;
        }
    }
}

/// <summary>
/// Same native-vector wrapper pattern for
/// SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t elements, but it offers no
/// Contains, IndexOf or Remove and implements IEnumerable only.
/// </summary>
public class VectorPairDD : IDisposable, System.Collections.Generic.IEnumerable<SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t >, System.Collections.IEnumerable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    internal VectorPairDD(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
    }
    internal static HandleRef getCPtr(VectorPairDD obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    ~VectorPairDD() {
        Dispose(false);
    }
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Same release rules as VectorI: delete only when owning, then zero the handle so repeated
    /// calls do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
        lock (this) {
            if (swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                    swigCMemOwn = false;
                    libm2kPINVOKE.delete_VectorPairDD(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
        }
    }
    public VectorPairDD(System.Collections.IEnumerable c) : this() {
        if (c == null)
            throw new ArgumentNullException("c");
        System.Collections.IEnumerator enumerator = c.GetEnumerator();
        try {
            while (enumerator.MoveNext()) {
                // Casts each element to the wrapper type, so a foreign object throws
                // InvalidCastException after earlier elements have been added.
                SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t element = (SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t)enumerator.Current;
                Add(element);
            }
        }
        finally {
            if (enumerator is IDisposable)
                ((IDisposable)enumerator).Dispose();
        }
    }
    public VectorPairDD(System.Collections.Generic.IEnumerable<SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t > c) : this() {
        if (c == null)
            throw new ArgumentNullException("c");
        System.Collections.Generic.IEnumerator<SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t> enumerator = c.GetEnumerator();
        try {
            while (enumerator.MoveNext()) {
                SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t element = (SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t)enumerator.Current;
                Add(element);
            }
        }
        finally {
            if (enumerator != null)
                enumerator.Dispose();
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
    /// Unlike VectorI, get and set pass element wrappers rather than values; see getitem and
    /// setitem for how those wrappers are made.
    /// </summary>
    public SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t this[int index] {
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
            if (value < (int)size())
                throw new ArgumentOutOfRangeException("Capacity");
            reserve((uint)value);
        }
    }
    public int Count {
        get {
            return (int)size();
        }
    }
    public bool IsSynchronized {
        get {
            return false;
        }
    }
    public void CopyTo(SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t[] array) {
        CopyTo(0, array, 0, this.Count);
    }
    public void CopyTo(SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t[] array, int arrayIndex) {
        CopyTo(0, array, arrayIndex, this.Count);
    }
    /// <summary>
    /// Same checks as the int version; each stored element is a new wrapper built by getitemcopy.
    /// </summary>
    public void CopyTo(int index, SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t[] array, int arrayIndex, int count) {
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
        if (index + count > this.Count || arrayIndex + count > array.Length)
            throw new ArgumentException("Number of elements to copy is too large.");
        for (int i = 0; i < count; i++)
            array.SetValue(getitemcopy(index + i), arrayIndex + i);
    }
    /// <summary>
    /// Every array slot gets a wrapper from getitemcopy, so none of them is the non-owning kind the
    /// indexer returns.
    /// </summary>
    public SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t[] ToArray() {
        SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t[] array = new SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t[this.Count];
        this.CopyTo(array);
        return array;
    }
    System.Collections.Generic.IEnumerator<SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t> System.Collections.Generic.IEnumerable<SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t>.GetEnumerator() {
        return new VectorPairDDEnumerator(this);
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
        return new VectorPairDDEnumerator(this);
    }
    public VectorPairDDEnumerator GetEnumerator() {
        return new VectorPairDDEnumerator(this);
    }
    public void Clear() {
        libm2kPINVOKE.VectorPairDD_Clear(swigCPtr);
    }
    /// <summary>
    /// Passes the element's native pointer through its getCPtr, and unlike VectorI.Add it checks
    /// for a pending native exception.
    /// </summary>
    public void Add(SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t x) {
        libm2kPINVOKE.VectorPairDD_Add(swigCPtr, SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t.getCPtr(x));
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    private uint size() {
        uint ret = libm2kPINVOKE.VectorPairDD_size(swigCPtr);
        return ret;
    }
    private uint capacity() {
        uint ret = libm2kPINVOKE.VectorPairDD_capacity(swigCPtr);
        return ret;
    }
    private void reserve(uint n) {
        libm2kPINVOKE.VectorPairDD_reserve(swigCPtr, n);
    }
    public VectorPairDD() : this(libm2kPINVOKE.new_VectorPairDD__SWIG_0(), true) {
    }
    public VectorPairDD(VectorPairDD other) : this(libm2kPINVOKE.new_VectorPairDD__SWIG_1(getCPtr(other)), true) {
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public VectorPairDD(int capacity) : this(libm2kPINVOKE.new_VectorPairDD__SWIG_2(capacity), true) {
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    private SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t getitemcopy(int index) {
        // Wraps the returned pointer with true as the second argument, where getitem passes false;
        // the two read paths differ only in that flag.
        SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t ret = new SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t(libm2kPINVOKE.VectorPairDD_getitemcopy(swigCPtr, index), true);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    private SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t getitem(int index) {
        // Wraps the pointer with false, so the wrapper returned by the indexer carries a different
        // flag from the ones built for CopyTo and ToArray.
        SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t ret = new SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t(libm2kPINVOKE.VectorPairDD_getitem(swigCPtr, index), false);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    /// <summary>
    /// Passes only the native pointer of val; what the native side stores is decided there, not in
    /// this method.
    /// </summary>
    private void setitem(int index, SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t val) {
        libm2kPINVOKE.VectorPairDD_setitem(swigCPtr, index, SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t.getCPtr(val));
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public void AddRange(VectorPairDD values) {
        libm2kPINVOKE.VectorPairDD_AddRange(swigCPtr, getCPtr(values));
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    /// <summary>
    /// As in VectorI, a zero native pointer yields null; otherwise the new wrapper owns the
    /// returned vector.
    /// </summary>
    public VectorPairDD GetRange(int index, int count) {
        IntPtr cPtr = libm2kPINVOKE.VectorPairDD_GetRange(swigCPtr, index, count);
        VectorPairDD ret = (cPtr == IntPtr.Zero) ? null : new VectorPairDD(cPtr, true);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    public void Insert(int index, SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t x) {
        libm2kPINVOKE.VectorPairDD_Insert(swigCPtr, index, SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t.getCPtr(x));
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public void InsertRange(int index, VectorPairDD values) {
        libm2kPINVOKE.VectorPairDD_InsertRange(swigCPtr, index, getCPtr(values));
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public void RemoveAt(int index) {
        libm2kPINVOKE.VectorPairDD_RemoveAt(swigCPtr, index);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public void RemoveRange(int index, int count) {
        libm2kPINVOKE.VectorPairDD_RemoveRange(swigCPtr, index, count);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    /// <summary>
    /// The template element goes in as its native pointer; the result is null or an owning vector
    /// as in GetRange.
    /// </summary>
    public static VectorPairDD Repeat(SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t value, int count) {
        IntPtr cPtr = libm2kPINVOKE.VectorPairDD_Repeat(SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t.getCPtr(value), count);
        VectorPairDD ret = (cPtr == IntPtr.Zero) ? null : new VectorPairDD(cPtr, true);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    public void Reverse() {
        libm2kPINVOKE.VectorPairDD_Reverse__SWIG_0(swigCPtr);
    }
    public void Reverse(int index, int count) {
        libm2kPINVOKE.VectorPairDD_Reverse__SWIG_1(swigCPtr, index, count);
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    public void SetRange(int index, VectorPairDD values) {
        libm2kPINVOKE.VectorPairDD_SetRange(swigCPtr, index, getCPtr(values));
        if (libm2kPINVOKE.SWIGPendingException.Pending) throw libm2kPINVOKE.SWIGPendingException.Retrieve();
    }
    /// <summary>
    /// Same index walk and size check as VectorIEnumerator; here currentObject holds an element
    /// wrapper rather than a boxed int.
    /// </summary>
    public sealed class VectorPairDDEnumerator : System.Collections.Generic.IEnumerator<SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t >, IDisposable, System.Collections.IEnumerator
    {
        private VectorPairDD collectionRef;
        private int currentIndex;
        private object currentObject;
        private int currentSize;
    
        /// <summary>
        /// Captures Count once, so any change in size after this point makes MoveNext return false.
        /// </summary>
        public VectorPairDDEnumerator(VectorPairDD collection) {
            collectionRef = collection;
            currentIndex = -1;
            currentObject = null;
            currentSize = collectionRef.Count;
        }
    
        // Type-safe iterator Current
        public SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t Current
        {
            get {
                if (currentIndex == -1)
                    throw new InvalidOperationException("Enumeration not started.");
                if (currentIndex > currentSize - 1)
                    throw new InvalidOperationException("Enumeration finished.");
                // A null currentObject after a failed MoveNext is what makes Current report
                // modification.
                if (currentObject == null)
                    throw new InvalidOperationException("Collection modified.");
                return (SWIGTYPE_p_std__pairT_std__string_std__pairT_double_double_t_t)currentObject;
            }
        }
    
        // Type-unsafe IEnumerator.Current
        object System.Collections.IEnumerator.Current
        {
            get {
                return Current;
            }
        }
    
        /// <summary>
        /// Each successful step calls the indexer, so every element seen here is a wrapper that
        /// getitem built with the false flag.
        /// </summary>
        public bool MoveNext() {
            int size = collectionRef.Count;
            bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
            if (moveOkay) {
                currentIndex++;
                currentObject = collectionRef[currentIndex];
            } else {
                currentObject = null;
            }
            return moveOkay;
        }
    
        /// <summary>
        /// Like VectorIEnumerator.Reset, it rewinds first and throws afterwards when Count has
        /// changed since creation.
        /// </summary>
        public void Reset() {
            currentIndex = -1;
            currentObject = null;
            if (collectionRef.Count != currentSize) {
                throw new InvalidOperationException("Collection modified.");
            }
        }

        public void Dispose() {
            currentIndex = -1;
            currentObject = null;
        }
    }
}
