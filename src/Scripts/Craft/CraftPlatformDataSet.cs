/*
 * Asset holding the platform rows plus sheet and worksheet name strings. OnEnable replaces a null
 * array with an empty one, so readers can loop over dataArray without a null check.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using Undying.Item;

namespace Undying
{
    [Serializable]
    public class CraftPlatformDataSet : ScriptableObject
    {
        [HideInInspector] [SerializeField] public string SheetName = "";
        [HideInInspector] [SerializeField] public string WorksheetName = "";
        public CraftPlatformData[] dataArray;

        void OnEnable()
        {
            if (dataArray == null)
            {
                dataArray = new CraftPlatformData[0];
            }
        }
    }
}
