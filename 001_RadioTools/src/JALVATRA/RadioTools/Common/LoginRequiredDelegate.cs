/*
 * Callback that receives username and password by ref, so it can change them, and returns a bool.
 */
namespace JALVATRA.RadioTools.Common
{
    public delegate bool LoginRequiredDelegate(ref string username, ref string password);
}
