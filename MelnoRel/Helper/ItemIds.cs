/*
 * Declares ItemIds, an empty static class in MelnoRel.Helper.
 */
namespace MelnoRel.Helper
{
    public static class ItemIds
    {
    }
}
