/*
 * Declares a void delegate type taking a sender object and an HttpParamsChangedEventArgs argument.
 */
namespace sdk.cs.http
{
  public delegate void HttpParamsChangedEventHandler(object sender, HttpParamsChangedEventArgs args);
}
