/*
 * xUnit tests for sheet rows parsed by PostProcessing, the database built from a data set, the
 * older platform asset with its per-level upgrade cost, and the craft config lookup. The helpers
 * mimic Unity: assets come from CreateInstance and serialized fields are set by reflection, and
 * every test builds its own objects, so no state is shared.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Undying.Craft;
using UnityEngine;
using Xunit;

namespace Undying.Tests
{
    public class CraftTests
    {
        // Sets a serialized field as Unity does when it loads an asset.
        static void SetSerialized(object target, string field, object value)
        {
            // NonPublic lets private serialized fields be set; a misspelt name makes GetField
            // return null and the call throw.
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        static string Materials(IEnumerable<ItemMaterial> materials)
        {
            // Joins without spaces, e.g. "Woodx3,Stonex2", the form the assertions expect.
            return string.Join(",", materials.Select(m => m.itemId + "x" + m.count));
        }

        static CraftPlatformData Row(string id, string upgrademats, string downgrademats = "")
        {
            // PostProcessing must run after the cells are set so the material getters see them.
            var row = new CraftPlatformData { _Platformid = id, _Upgrademats = upgrademats, _Downgrademats = downgrademats };
            row.PostProcessing();
            return row;
        }

        [Fact]
        public void SheetImportReadsMaterialCells()
        {
            // A material cell is a JSON object whose array lists itemId and count pairs.
            var row = Row("Forge", "{\"array\":[{\"itemId\":\"Wood\",\"count\":3},{\"itemId\":\"Stone\",\"count\":2}]}",
                "{\"array\":[{\"itemId\":\"Wood\",\"count\":1}]}");
            Assert.Equal("Woodx3,Stonex2", Materials(row.GetUpgradeMaterials()));
            Assert.Equal("Woodx1", Materials(row.GetDowngradeMaterials()));

            // An empty or null cell yields no materials instead of throwing.
            var empty = Row("Bench", "", null);
            Assert.Empty(empty.GetUpgradeMaterials());
            Assert.Empty(empty.GetDowngradeMaterials());
        }

        static CraftPlatformDatabase Database(CraftPlatformDataSet set)
        {
            var database = ScriptableObject.CreateInstance<CraftPlatformDatabase>();
            // rawData must be set before InitDatabase, which builds the lookup from it.
            SetSerialized(database, "rawData", set);
            database.InitDatabase();
            return database;
        }

        [Fact]
        public void DatabaseFindsRowsOfItsSheet()
        {
            var set = ScriptableObject.CreateInstance<CraftPlatformDataSet>();
            // A new data set's array is empty, not null.
            Assert.Empty(set.dataArray);
            set.dataArray = new[] { Row("Forge", ""), Row("Bench", "") };
            var database = Database(set);

            Assert.Same(set.dataArray[0], database.GetData("Forge"));
            Assert.Same(set.dataArray[1], database.GetData("Bench"));
            Assert.Null(database.GetData("Anvil"));
            // GetAllData keeps the sheet's row order.
            Assert.Equal(new[] { "Forge", "Bench" }, database.GetAllData().Select(d => d._Platformid));
        }

        [Fact]
        public void DatabaseInitKeepsOnlyTheCurrentRowsAndTheLastOfAnId()
        {
            var set = ScriptableObject.CreateInstance<CraftPlatformDataSet>();
            set.dataArray = new[] { Row("Forge", ""), Row("Bench", "") };
            var database = Database(set);

            // Re-initialising rebuilds from the current array only, so Bench drops out and, of the
            // two Forge rows, the later one is kept.
            var last = Row("Forge", "");
            set.dataArray = new[] { Row("Forge", ""), last };
            database.InitDatabase();

            Assert.Same(last, Assert.Single(database.GetAllData()));
            Assert.Null(database.GetData("Bench"));
        }

        static CraftPlatformDataOld OldPlatform()
        {
            var platform = ScriptableObject.CreateInstance<CraftPlatformDataOld>();
            platform._platformId = "Forge";
            platform._upgradeMats = new List<ItemMaterial> { new ItemMaterial { itemId = "Wood", count = 3 }, new ItemMaterial { itemId = "Stone", count = 2 } };
            platform._downgradeMats = new List<ItemMaterial> { new ItemMaterial { itemId = "Wood", count = 1 } };
            return platform;
        }

        [Fact]
        public void OldPlatformGivesItsMaterials()
        {
            var platform = OldPlatform();
            Assert.Equal("Forge", platform.GetId());
            // With infinity upgrade off, the level argument leaves the materials unchanged.
            Assert.Equal("Woodx3,Stonex2", Materials(platform.GetUpgradeMaterials(5)));
            Assert.Equal("Woodx1", Materials(platform.GetDowngradeMaterials()));
        }

        [Fact]
        public void OldPlatformInfinityUpgradeAddsPerClampedLevel()
        {
            var platform = OldPlatform();
            SetSerialized(platform, "_infinityUpgrade", true);
            SetSerialized(platform, "infinityMatMaxLevel", 4);
            SetSerialized(platform, "_infinityMats", new List<ItemMaterial> { new ItemMaterial { itemId = "Wood", count = 2 } });

            // Wood costs its base 3 plus 2 per level: level 3 gives 3 + 6 = 9, level 7 is clamped
            // to the max of 4 for 3 + 8 = 11, and -1 adds nothing, leaving 3; Stone has no
            // infinity cost.
            Assert.Equal("Woodx9,Stonex2", Materials(platform.GetUpgradeMaterials(3)));
            Assert.Equal("Woodx11,Stonex2", Materials(platform.GetUpgradeMaterials(7)));
            Assert.Equal("Woodx3,Stonex2", Materials(platform.GetUpgradeMaterials(-1)));
        }

        [Fact]
        public void BagCraftConfigGetsItemByCraftId()
        {
            var config = ScriptableObject.CreateInstance<BadCraftConfig>();
            var item = new BadCraftItem { craftId = "Sword", level1Item = "Iron" };
            // configItems is ready to use on a new instance; Get returns the item whose craftId
            // matches, or null when none does.
            config.configItems.Add(new BadCraftItem { craftId = "Bow" });
            config.configItems.Add(item);

            Assert.Same(item, config.Get("Sword"));
            Assert.Null(config.Get("Axe"));
        }
    }
}
