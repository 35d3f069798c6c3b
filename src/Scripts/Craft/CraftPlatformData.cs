/*
 * Keeps one crafting platform's row: text fields behind pass-through properties, and upgrade and
 * disassembly materials stored as JSON strings. PostProcessing parses those strings into
 * ItemMaterial arrays. The two getters then hand out new ItemMaterial objects built from the array
 * entries, so callers can change counts without altering the stored arrays. The JSON strings are
 * hidden in the inspector, while the parsed arrays stay serialized.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace Undying
{
    [Serializable]
    public class CraftPlatformData
    {
        // 工作台id
        [SerializeField] private string _platformid;
        // 工作台名字
        [SerializeField] private string _name;
        // 工作台描述
        [SerializeField] private string _describe;
        // 升级工作台id
        [SerializeField] private string _upgradeplatformid;
        // 工作台类型, 文本类型, 可以是, Normal, Special.
        [SerializeField] private string _platformtype;
        // 禁止玩家选择工作台制造
        [SerializeField] private bool _trackable;
        // 升级材料, Json数据
        [HideInInspector][SerializeField] private string _upgrademats;
        // 拆解材料
        [HideInInspector][SerializeField] private string _downgrademats;

        // Posts
        [SerializeField] ItemMaterial[] upgradeMaterials;
        [SerializeField] ItemMaterial[] downgradeMaterials;

        //Api
        public string _Platformid
        {
            get => _platformid;
            set => _platformid = value;
        }
        public string _Name
        {
            get => _name;
            set => _name = value;
        }
        public string _Describe
        {
            get => _describe;
            set => _describe = value;
        }
        public string _Upgradeplatformid
        {
            get => _upgradeplatformid;
            set => _upgradeplatformid = value;
        }
        public string _Platformtype
        {
            get => _platformtype;
            set => _platformtype = value;
        }
        public bool _Trackable
        {
            get => _trackable;
            set => _trackable = value;
        }
        public string _Upgrademats
        {
            get => _upgrademats;
            set => _upgrademats = value;
        }
        public string _Downgrademats
        {
            get => _downgrademats;
            set => _downgrademats = value;
        }


        /// <summary>
        /// Builds a new ItemMaterial for each stored entry, copying its id and count. Editing the
        /// returned array or its items leaves upgradeMaterials unchanged, and an empty stored array
        /// gives an empty result.
        /// </summary>
        public ItemMaterial[] GetUpgradeMaterials()
        {
            List<ItemMaterial> result = new List<ItemMaterial>();
            foreach (var material in upgradeMaterials) {
                ItemMaterial newMaterial = new ItemMaterial() {
                    itemId = material.itemId,
                    count = material.count
                };

                result.Add(newMaterial);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Uses the same copying as the upgrade getter but returns a List, in stored order.
        /// </summary>
        public List<ItemMaterial> GetDowngradeMaterials(int level = 0)
        {
            List<ItemMaterial> result = new List<ItemMaterial>();

            foreach (var material in downgradeMaterials) {
                ItemMaterial newMaterial = new ItemMaterial() {
                    itemId = material.itemId,
                    count = material.count
                };

                result.Add(newMaterial);
            }

            return result;
        }

        /// <summary>
        /// Call this after the JSON strings are set and before relying on the getters. A null or
        /// empty string yields an empty array rather than null, so the getters' loops have
        /// something to iterate.
        /// </summary>
        public void PostProcessing() {
            if (string.IsNullOrEmpty(_upgrademats)) {
                upgradeMaterials = Array.Empty<ItemMaterial>();
            }
            else {
                // The text must be an object whose array field holds the materials, for example
                // {"array":[{"itemId":"x","count":2}]}, which gives one material of count 2.
                var array = JsonUtility.FromJson<ItemMaterialsArray>(_upgrademats);
                upgradeMaterials = array.array;
            }


            if (string.IsNullOrEmpty(_downgrademats)) {
                downgradeMaterials = Array.Empty<ItemMaterial>();
            }
            else {
                var array = JsonUtility.FromJson<ItemMaterialsArray>(_downgrademats);
                downgradeMaterials = array.array;
            }
        }

        /// <summary>
        /// JsonUtility cannot read a bare top-level JSON array, so this wrapper supplies the object
        /// root around the material list.
        /// </summary>
        [Serializable]
        public class ItemMaterialsArray
        {
            public ItemMaterial[] array;
        }
    }
}
