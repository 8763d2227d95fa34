using System;
using System.IO;
using System.Reflection;
using Evdebex.Xml;
using Xunit;

namespace Evdebex.Tests
{
    /// <summary>
    /// The tables are static singletons: every test class that loads them joins this collection,
    /// so they never run in parallel.
    /// </summary>
    [CollectionDefinition("Tables")]
    public class TablesCollection
    {
    }

    public static class Tables
    {
        /// <summary>
        /// The repository's data/ folder.
        /// </summary>
        public static readonly string DataFolder = FindDataFolder();

        private static string FindDataFolder()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Evdebex.sln")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "data");
        }

        /// <summary>
        /// Releases table T, then loads it from data/ for the side given.
        /// </summary>
        public static T Load<T, K, V, C>(UsingFlags side = UsingFlags.Server, bool checkValidity = true)
            where T : BaseTable<K, V, C, T>, new()
        {
            T table = BaseTable<K, V, C, T>.Instance;
            table.Release();
            string message = string.Empty;
            Assert.True(table.Load(DataFolder, side, ref message, checkValidity), message);
            return table;
        }

        /// <summary>
        /// Releases every table of the library (each BaseTable singleton).
        /// </summary>
        public static void ReleaseAll()
        {
            foreach (var type in typeof(TableLoader).Assembly.GetTypes())
            {
                for (var b = type.BaseType; !type.IsAbstract && b != null; b = b.BaseType)
                {
                    if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(BaseTable<,,,>))
                    {
                        var table = b.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly).GetValue(null);
                        type.GetMethod("Release").Invoke(table, null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A temp folder holding one file with the given XML.
        /// </summary>
        public static string FolderWith(string fileName, string xml)
        {
            string folder = Path.Combine(Path.GetTempPath(), "evdebex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, fileName), xml);
            return folder;
        }
    }
}
