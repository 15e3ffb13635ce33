using System;

namespace SybeTia.Core
{
  /// <summary>
  /// This type is useful for transmitting a generalized data object's
  /// attributes
  /// </summary>
  public class DataEventArgs : EventArgs
  {
    /// <summary>
    /// The 'primary key' uniquely identifying the data object 
    /// in the cache.
    /// </summary>
    public int? Id;

    /// <summary>
    /// The object we are transferring in the event.
    /// </summary>
    public object Data;
  }
}
