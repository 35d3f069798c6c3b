/*
 * Declares ItemInfo, an empty class used for disassembly output and bonus items.
 */
namespace Undying.Item
{
    public class ItemInfo
    {
    }
}
