namespace sdk.cs.netmanager
{
}
