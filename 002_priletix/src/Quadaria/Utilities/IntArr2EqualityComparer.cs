using System;
using System.Collections.Generic;

namespace Quadaria.Utilities
{
  /// <summary>
  /// Classes that implement IEqualityComparer are called comparers.
  /// comparers can be passed to class Dictionary and Hashset (for example)
  /// These classes use them to test for equatlity instead of checking for reference on underlying objects
  /// </summary>
  public class IntArr2EqualityComparer : IEqualityComparer<Int32[]>
  {
    /// <summary>
    /// Only the first two entries are compared. Both arrays need at least 2 elements, and any
    /// further entries are ignored.
    /// </summary>
    public bool Equals(int[] x, int[] y) {
      if (x[0] != y[0]) return false;
      if (x[1] != y[1]) return false;
      return true;
    }

    /// <summary>
    /// Uses the same two entries as Equals, so equal keys always get equal hashes.
    /// </summary>
    public int GetHashCode(int[] obj) {
      int hash = 17;
      hash = hash * 23 + obj[0];
      hash = hash * 23 + obj[1];
      return hash;
    }
  }
}
