using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Evdebex.Xml
{
    /// <summary>
    /// The store of every table keyed by K with values V. It is static, so each (K,V) pair has one
    /// store, shared by the table class and this base.
    /// </summary>
    public class BaseTable<K, V>
    {
        protected static Dictionary<K, V> items = new Dictionary<K, V>();

        public static Dictionary<K, V> Items
        {
            get { return items; }
        }

        /// <summary>
        /// The table object of this K,V, set when the derived singleton is made.
        /// </summary>
        public static BaseTable<K, V> Instance { get; protected set; }

        /// <summary>
        /// default(V) when the key is absent.
        /// </summary>
        public V Get(K key)
        {
            V value;
            items.TryGetValue(key, out value);
            return value;
        }

        public V this[K key]
        {
            get { return items[key]; }
        }

        public bool Exists(K key)
        {
            return items.ContainsKey(key);
        }
    }

    /// <summary>
    /// A table read from the XML file of its container C and built by its singleton T.
    /// </summary>
    public abstract class BaseTable<K, V, C, T> : BaseTable<K, V> where T : BaseTable<K, V, C, T>, new()
    {
        private static T instance;

        public static new T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new T();
                }
                return instance;
            }
        }

        protected BaseTable()
        {
            BaseTable<K, V>.Instance = this;
        }

        public virtual string XmlFileName
        {
            get { return typeof(T).Name + ".xml"; }
        }

        public virtual int Count
        {
            get { return items.Count; }
        }

        protected abstract bool Build(ref string message, C container, bool checkValidity);

        public abstract void Release();

        /// <summary>
        /// Reads folder/XmlFileName (or, for a localized container, one file per language) and
        /// builds the table. A container whose XmlOption leaves out this side is not loaded.
        /// </summary>
        public bool Load(string folder, UsingFlags side, ref string message, bool checkValidity)
        {
            var option = (XmlOptionAttribute)Attribute.GetCustomAttribute(typeof(C), typeof(XmlOptionAttribute));
            if (option == null || (option.Flags & side) == 0)
            {
                return true;
            }

            C container;
            try
            {
                container = option.Localized ? ReadLocalized(folder) : (C)ReadXml(typeof(C), Path.Combine(folder, XmlFileName));
            }
            catch (InvalidOperationException e)
            {
                message += string.Format("Build Failed : {0}\n", XmlFileName);
                message += string.Format("  [Cause: {0} {1}]\n", e.Message, e.InnerException != null ? e.InnerException.Message : "");
                return false;
            }

            if (container == null)
            {
                if ((option.Flags & UsingFlags.Optional) != 0)
                {
                    return true;
                }
                message += string.Format("Build Failed : {0}\n", XmlFileName);
                message += string.Format("  [Cause: File not found in {0}]\n", folder);
                return false;
            }

            int length = message.Length;
            if (!Build(ref message, container, checkValidity))
            {
                return false;
            }
            if (message.Length == length)
            {
                message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, Count);
            }
            return true;
        }

        /// <summary>
        /// The container of a localized table; only a table that is assembled from one file per
        /// language has one to read.
        /// </summary>
        protected virtual C ReadLocalized(string folder)
        {
            return default(C);
        }

        /// <summary>
        /// null when the file is absent.
        /// </summary>
        protected static object ReadXml(Type type, string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            using (var stream = File.OpenRead(path))
            {
                return new XmlSerializer(type).Deserialize(stream);
            }
        }
    }
}
