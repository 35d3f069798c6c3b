/*
 * Asset storing per-level disassembly settings, each entry holding only an action time.
 */
using System;
using UnityEngine;

namespace Undying
{
    /// <summary>
    /// 物品进程设置
    /// </summary>
    [CreateAssetMenu(menuName = "Undying/Configs/Disassemble Action Config")]
    public class DisassembleActionConfig : ScriptableObject
    {
        public PerLevelConfig[] perLevelConfigs;
        
        [Serializable]
        public class PerLevelConfig
        {
            public float actionTime;
        }
    }
}
