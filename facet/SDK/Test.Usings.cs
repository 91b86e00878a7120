using sdk.cs.http;


using bpac;
using System.Data.Odbc;


namespace facet.SDK
{
  public partial class Test
  {
  }
}
