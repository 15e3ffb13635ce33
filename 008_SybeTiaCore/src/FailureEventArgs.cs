using System;

namespace SybeTia.Core
{
  /// <summary>
  /// This class describes what went wrong when
  /// a FailureEvent is fired.
  /// </summary>
  public class FailureEventArgs : EventArgs
  {
    /// <summary>
    /// The only detail carried; no exception or code comes with it.
    /// </summary>
    public string ErrorMessage;
  }
}
