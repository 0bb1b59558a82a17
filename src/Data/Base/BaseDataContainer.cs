/*
 * Generic ScriptableObject that stores a list of T rows as an asset.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RensaNix.CatRun.Data.Base
{
    public class BaseDataContainer<T> : ScriptableObject
    {
        public List<T> Contents;
    }
}
