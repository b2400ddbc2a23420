/*
 * Adapts HashSet<T> to ICollection<T> by forwarding every member to one private set. Add silently
 * ignores duplicates, and Remove reports whether the item was present.
 */
namespace Thrift.Collections {
  using System.Collections.Generic;
  using System.Collections;

  [System.Serializable]
  public class THashSet<T> : ICollection<T> {

    private HashSet<T> set = new HashSet<T>();

    #region IEnumerable<T> implementation

    IEnumerator<T> IEnumerable<T>.GetEnumerator ()
    {
      return set.GetEnumerator ();
    }

    #endregion

    #region ICollection`1 implementation

    public int Count {
      get {
        return set.Count;
      }
    }

    public bool IsReadOnly {
      get {
        return false;
      }
    }

    public void Add (T item)
    {
      set.Add (item);
    }

    public void Clear ()
    {
      set.Clear ();
    }

    public bool Contains (T item)
    {
      return set.Contains (item);
    }

    public void CopyTo (T[] array, int arrayIndex)
    {
      set.CopyTo (array, arrayIndex);
    }

    /// <summary>
    /// A foreach over a THashSet&lt;T&gt; variable binds to this public non-generic method, so its
    /// items come out typed as object. The typed enumerator is reachable only through an
    /// IEnumerable&lt;T&gt; reference.
    /// </summary>
    public IEnumerator GetEnumerator ()
    {
      return (IEnumerator)this.set.GetEnumerator ();
    }

    public bool Remove (T item)
    {
      return set.Remove (item);
    }

    #endregion
  }
}
