using sdk.cs.http;
using sdk.report.cs;


using bpac;
using System.Data.Odbc;

using sdk.cs.speech;
using System.Speech.Synthesis;
using system.net.mailkit;

namespace facet.SDK
{
  public partial class Test
  {
  }
}
