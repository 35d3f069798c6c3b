// Stand-in for Unity's UnityEngine assembly: Unity, the host of these scripts, can't run here.
// It holds only what the scripts use, so that they build and run outside the engine.
using System;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class ScriptableObject
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            T asset = new T();
            // Unity calls Awake then OnEnable here; this stub calls only OnEnable.
            typeof(T).GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(asset, null);
            return asset;
        }
    }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
    }

    public class RangeAttribute : Attribute
    {
        /// <summary>
        /// Unity stores min and max; this stub discards them.
        /// </summary>
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class HideInInspector : Attribute
    {
    }

    public static class Mathf
    {
        public static int Clamp(int value, int min, int max)
        {
            if (value < min)
                return min;
            if (value > max)
                return max;
            return value;
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }
}

namespace UnityEngine.Events
{
    class UnityEvent
    {
    }
}

namespace UnityEngine.Serialization
{
    class FormerlySerializedAsAttribute : Attribute
    {
    }
}
