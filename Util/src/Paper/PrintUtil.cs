/*
 * Declares PrintUtil in Util.Paper as a class with no members.
 */
namespace Util.Paper
{
    class PrintUtil
    {
    }
}
