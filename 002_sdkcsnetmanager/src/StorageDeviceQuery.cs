using sdk.cs.netmanager;

namespace sdk.cs.netmanager
{
}
