/*
 * Serializable pair of an item id and how many of it are needed.
 */
using System;

namespace Undying
{
    [Serializable]
    public class ItemMaterial
    {
        public string itemId;
        public int count;
    }
}
