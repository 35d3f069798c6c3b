/*
 * Indexes a CraftPlatformDataSet's rows by platform id. InitDatabase must run before GetData or
 * GetAllData, which otherwise see an empty dictionary. A rebuild clears old entries first, and
 * when ids repeat the later row wins.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


namespace Undying
{
    [CreateAssetMenu( menuName = "Undying/Database/CraftPlatformDatabase" )]
    public class CraftPlatformDatabase : ScriptableObject
    {
        [SerializeField] CraftPlatformDataSet rawData;

        Dictionary<string, CraftPlatformData> _lookupDic = new Dictionary<string, CraftPlatformData>();

        public void InitDatabase()
        {
            _lookupDic.Clear();

            foreach( var data in rawData.dataArray )
            {
                _lookupDic[data._Platformid] = data;
            }
        }


        /// <summary>
        /// Returns null for an id that is not in the index.
        /// </summary>
        public CraftPlatformData GetData( string craftPlatformId )
        {
            if( _lookupDic.TryGetValue( craftPlatformId, out var ret ) )
                return ret;

            return null;
        }

        public CraftPlatformData[] GetAllData()
        {
            return _lookupDic.Values.ToArray();
        }
    }
}
