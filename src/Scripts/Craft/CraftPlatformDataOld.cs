/*
 * Crafting platform game data keyed by _platformId through GetId. Upgrade cost is computed per
 * level. When the infinite-upgrade flag is on, each base material gains an extra amount from its
 * matching infinity entry. Disassembly returns copies of the stored list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using Undying.Item;

namespace Undying
{
	[CreateAssetMenu(menuName = "Data/CraftPlatformData")]
	public class CraftPlatformDataOld : IGameData
	{
		public string _platformId;

		public string _name;

		public string _describe;

		public string _upgradePlatformId;

		public string _platformType;

		public bool _trackable;

		public List<ItemMaterial> _upgradeMats;

		//无限升级标识
		[Obsolete][SerializeField]
		bool _infinityUpgrade = false;

		[Obsolete][SerializeField]
		int infinityMatMaxLevel = 10;

		//无限升级材料
		[Obsolete][SerializeField]
		List<ItemMaterial> _infinityMats;

		//拆解配置
		public List<ItemMaterial> _downgradeMats;

		public override string GetId()
		{
			return _platformId;
		}

		/// <summary>
		/// Example: base count 3, infinity entry count 2, level 15 and max level 10 give 3 + 2*10 =
		/// 23. A negative level clamps to 0. An item with no infinity entry keeps its base count,
		/// and only the first matching infinity entry is used.
		/// </summary>
		public ItemMaterial[] GetUpgradeMaterials(int level = 0)
		{
			List<ItemMaterial> result = new List<ItemMaterial>();
			foreach (var material in _upgradeMats)
			{
				int infinityMatCount = 0;
				if (_infinityUpgrade)
				{
					foreach (var infinityMat in _infinityMats)
					{
						if (infinityMat.itemId == material.itemId)
						{
							infinityMatCount = infinityMat.count * Mathf.Clamp(level, 0, infinityMatMaxLevel);
							break;
						}
					}
				}

				int count = material.count + infinityMatCount;

				ItemMaterial newMaterial = new ItemMaterial()
				{
					itemId = material.itemId,
					count = count
				};

				result.Add(newMaterial);
			}

			return result.ToArray();
		}

		public List<ItemMaterial> GetDowngradeMaterials(int level = 0)
		{
			List<ItemMaterial> result = new List<ItemMaterial>();
			foreach (var material in _downgradeMats) {
				ItemMaterial newMaterial = new ItemMaterial() {
					itemId = material.itemId,
					count = material.count
				};

				result.Add(newMaterial);
			}

			return result;
		}

		string[] ItemIds => System.Enum.GetNames(typeof(Undying.Item.ItemIds));
	}
}
