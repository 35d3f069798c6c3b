/*
 * Holds a crafting pool for a config asset: a quality chance limited to 0–1 and a list of entries,
 * each naming the items for outputs of one, two or three. Get looks up an entry by craft id.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;


namespace Undying.Craft
{
    [CreateAssetMenu(menuName = "Undying/Configs/BagCraftConfig")]
    public class BadCraftConfig : ScriptableObject
    {
        // 池子出优质品概率
        [Range(0.0f, 1.0f)]
        public float poolQualityChance =  0.5f;
        // 配置池子里的物品
        public List<BadCraftItem> configItems = new List<BadCraftItem>();

        /// <summary>
        /// Scans the list in order and returns the first entry whose craftId matches exactly
        /// (ordinal string equality). A later duplicate is never reached, and an unknown id gives
        /// null.
        /// </summary>
        public BadCraftItem Get(string crafId) {
            foreach (BadCraftItem item in configItems) {
                if (item.craftId == crafId) {
                    return item;
                }
            }

            return null;
        }
    }

    [System.Serializable]
    public class BadCraftItem {
        // 制作品id
        public string craftId;
        // 出一个的物品
        public string level1Item;
        // 出二个的物品
        public string level2Item;
        // 出三个的物品
        public string level3Item;
    }
}
