/*
 * Declares an empty internal class with no members.
 */
namespace OfflineDVD.NET.Classes
{
    class clsCompression
    {
    }
}
