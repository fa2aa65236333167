/*
 * Restricts binary deserialization of models to known types and supplies one shared formatter that
 * applies that restriction, plus a multi-value dictionary. ActiveTypeBinder accepts types from its
 * own assembly, primitives, strings and a short list of framework types, and checks arrays and
 * generic arguments recursively. ModelSerializer builds its formatter once with that binder
 * attached, so every caller of Formatter deserializes through the same check. MultiMap keeps a
 * list of values per key.
 */
#region Using directives
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Elements;
#endregion

#region Using directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Quadaria.Algorithms;
using Quadaria.Utilities;
using Quadaria.Supports;
#endregion

namespace Quadaria.Utilities
{
    // A workaround

    sealed class ActiveTypeBinder : SerializationBinder
    {
        // the framework types that a model's fields hold; any other foreign type is refused
        static readonly string[] foreignTypes = { "System.Collections.Generic.List`1", "System.Collections.Generic.Dictionary`2",
            "System.Collections.Generic.KeyValuePair`2", "System.Collections.Generic.GenericEqualityComparer`1",
            "System.Collections.Generic.ObjectEqualityComparer`1", "System.Collections.Generic.EnumEqualityComparer`1",
            "System.Nullable`1", "System.Guid", "System.Drawing.Color" };

        /// <summary>
        /// Names from this assembly are resolved inside it, and other names through their
        /// assembly-qualified form. A type that does not resolve or is refused throws
        /// SerializationException, which stops the whole deserialization instead of returning null.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            var assembly = GetType().Assembly;
            Type type = assembly.FullName == assemblyName ? assembly.GetType(typeName) : Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !allowed(type)) throw new SerializationException("Type not allowed in a model: " + typeName);
            return type;
        }

        bool allowed(Type type)
        {
            // Arrays are judged by their element type, so int[][] recurses twice down to int.
            if (type.IsArray) return allowed(type.GetElementType());
            // Every generic argument must pass first, so a List of a refused type is rejected even
            // though List`1 is listed.
            if (type.IsGenericType && !type.GetGenericArguments().All(allowed)) return false;
            if (type.Assembly == GetType().Assembly || type.IsPrimitive || type == typeof(string)) return true;
            // Generic types are matched by their open definition, e.g. List<int> as
            // "System.Collections.Generic.List`1".
            return foreignTypes.Contains((type.IsGenericType ? type.GetGenericTypeDefinition() : type).FullName);
        }
    }
    /// <summary>
    ///  a singleton
    /// </summary>
    public class ModelSerializer {

        static ModelSerializer instance;
        IFormatter formatter;
        ModelSerializer() {
            // WORKAROUND 
            formatter = new BinaryFormatter ();
            // The binder is attached before the formatter is handed out, so each Deserialize call
            // through Formatter consults it.
            formatter.Binder = new ActiveTypeBinder ();
            }

        /// <summary>
        /// Created on the first call; later calls return the same instance and formatter.
        /// </summary>
        public static ModelSerializer GetInstance()
         { return instance ?? (instance = new ModelSerializer()); }

        public IFormatter Formatter{ get { return this.formatter; } }
    }

    [Serializable]
    [DataContract]
    public class MultiMap<K,V>
    {
        [DataMember]
        Dictionary<K,List<V>> _dictionary = new Dictionary<K,List<V>>();

        public MultiMap () {}
        /// <summary>
        /// Each key gets a new list, so adding to the copy leaves the old map's lists unchanged,
        /// though the values themselves are shared.
        /// </summary>
        public MultiMap (MultiMap<K,V> old)
        {
            foreach (KeyValuePair<K,List<V>> pair in old._dictionary)
            {
                _dictionary.Add (pair.Key, new List<V> (pair.Value));
            }
        }

        public void Add (K key, V value) {
            List<V> list;
            if (_dictionary.TryGetValue(key, out list))
            {
                list.Add (value);
            }
            else
            {
                list = new List<V>();
                list.Add (value);
                _dictionary [key] = list;
            }
        }

        /// <summary>
        /// Contains uses V's default equality, so a value already under this key is skipped, but
        /// the same value under another key is kept.
        /// </summary>
        public void AddUnique (K key, V value) {
            List<V> list;
            if (_dictionary.TryGetValue(key, out list))
            {
                if (!(list.Contains (value)))
                {
                    list.Add (value);
                }
            }
            else
            {
                list = new List<V>();
                list.Add (value);
                _dictionary [key] = list;
            }
        }

        public IEnumerable<K> Keys
        {
            get
            {
                return _dictionary.Keys;
            }
        }

        public List<V> this[K key]
        {
            get
            {
                List<V> list;
                if (_dictionary.TryGetValue(key, out list))
                {
                    return list;
                }
                // A missing key yields a fresh empty list that is not stored, so adding to it does
                // not change the map.
                return new List<V>();
            }
        }

    }
}
