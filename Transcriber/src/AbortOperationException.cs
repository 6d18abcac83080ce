using System;

namespace Transcriber
{
  /// <summary>
  /// Thrown when the user cancels an operation; callers catch it and stop quietly.
  /// </summary>
  public class AbortOperationException : Exception
  {
  }
}
