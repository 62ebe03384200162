// Stand-in for System.DirectoryServices.AccountManagement, which Mono does not have. The
// configuration page names the namespace in a using and uses nothing from it.
namespace System.DirectoryServices.AccountManagement
{
    internal class Placeholder
    {
    }
}
