/*
 * Describes a read-only list that is indexable through IReadOnlyList and can also be walked as
 * linked nodes from First or Last via Prev and Next.
 */
using System.Collections.Generic;

namespace UniPlay.Core.Collection
{
  public interface IReadOnlyFlexibleListNode<T>
  {
    T Value { get; }
    IReadOnlyFlexibleListNode<T> Prev { get; }
    IReadOnlyFlexibleListNode<T> Next { get; }
  }

  public interface IReadOnlyFlexibleList<T> : IReadOnlyList<T>
  {
    IReadOnlyFlexibleListNode<T> First { get; }
    IReadOnlyFlexibleListNode<T> Last { get; }

    IReadOnlyFlexibleListNode<T> FirstWithValue(T value);
  }
}
