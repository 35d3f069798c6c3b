/*
 * Declares ItemIds, an enum of item ids that has no members.
 */
namespace Undying.Item
{
    public enum ItemIds
    {
    }
}
