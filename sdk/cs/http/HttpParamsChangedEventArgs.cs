using System;

namespace sdk.cs.http
{
  /// <summary>
  /// Arguments of HttpParamsChangedEventHandler; it carries no data of its own.
  /// </summary>
  public class HttpParamsChangedEventArgs : EventArgs
  {
  }
}
