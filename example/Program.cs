/*
 * Imports a tab-separated platform sheet (path in the first argument) into a data set, injects it
 * into the database's private rawData before InitDatabase, and prints each requested platform with
 * its upgrade and disassembly materials.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Undying.Example
{
    // Does Unity's part: imports the craft platform sheet, loads the database asset and asks it for platforms.
    class Program
    {
        static void Main(string[] args)
        {
            var set = ScriptableObject.CreateInstance<CraftPlatformDataSet>();
            // Skip(1) drops the header; each line needs eight tab-separated cells and a true or
            // false sixth cell, or the import throws.
            set.dataArray = File.ReadAllLines(args[0]).Skip(1).Select(line => {
                string[] cells = line.Split('\t');
                var data = new CraftPlatformData {
                    _Platformid = cells[0],
                    _Name = cells[1],
                    _Describe = cells[2],
                    _Upgradeplatformid = cells[3],
                    _Platformtype = cells[4],
                    _Trackable = bool.Parse(cells[5]),
                    _Upgrademats = cells[6],
                    _Downgrademats = cells[7]
                };
                // Parses the material cells that the material getters below read.
                data.PostProcessing();
                return data;
            }).ToArray();

            var database = ScriptableObject.CreateInstance<CraftPlatformDatabase>();
            // rawData is non-public, so reflection sets it.
            typeof(CraftPlatformDatabase).GetField("rawData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(database, set);
            database.InitDatabase();

            // Ids after the sheet path are looked up as given; with none, every platform is
            // listed.
            var ids = args.Length > 1 ? args.Skip(1) : database.GetAllData().Select(data => data._Platformid);
            foreach (string id in ids) {
                CraftPlatformData data = database.GetData(id);
                if (data == null) {
                    Console.WriteLine($"{id}: not found");
                    continue;
                }
                Console.WriteLine($"{id}: {data._Name}, type {data._Platformtype}, upgrades to {data._Upgradeplatformid}");
                Console.WriteLine($"  upgrade: {Materials(data.GetUpgradeMaterials())}");
                Console.WriteLine($"  disassemble: {Materials(data.GetDowngradeMaterials())}");
            }
        }

        static string Materials(IEnumerable<ItemMaterial> materials)
        {
            // Wood 3 and Stone 2 give "Wood x3, Stone x2".
            return string.Join(", ", materials.Select(material => $"{material.itemId} x{material.count}"));
        }
    }
}
