/*
 * Two enums declaring no members; default(INST_ACCESS) is zero.
 */
namespace CalroVex.Utils
{
    public enum INST_ACCESS
    {
    }

    public enum UserLevels
    {
    }
}
