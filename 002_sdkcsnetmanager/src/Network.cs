using System.Net.Sockets;

namespace sdk.cs.netmanager
{
}
