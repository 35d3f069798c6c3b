/*
 * Declares what disassembly data supplies: output per state, time, power cost and bonus item.
 */
using Undying.Item;

namespace Undying
{
    public interface IDisassembleData
    {
        ItemInfo[] GetDisassembleOutput(int state);
        int GetDisassembleTime();
        int GetPowerCost();
        ItemInfo GetBonusItem();
    }
}
