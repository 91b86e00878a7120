using System.Net.Sockets;
using sdk.cs.netmanager;

namespace sdk.cs.netmanager
{
}
