/*
 * Abstract base joining IGameData with IDisassembleData, leaving output per state, time, power
 * cost and bonus item to subclasses.
 */
using UnityEngine;
using Undying.Item;

namespace Undying
{
    public abstract class DisassembleDataBase : IGameData, IDisassembleData
    {
        public abstract ItemInfo[] GetDisassembleOutput(int state);
        public abstract int GetDisassembleTime();
        public abstract int GetPowerCost();
        public abstract ItemInfo GetBonusItem();
    }
}
