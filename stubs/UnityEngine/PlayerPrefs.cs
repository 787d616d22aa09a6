// A plain stand-in for the Unity engine, not the engine: saved settings in a key=value file beside the program.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly string s_Path = Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static Dictionary<string, int> s_Values;

        private static Dictionary<string, int> Values
        {
            get
            {
                if (s_Values == null)
                {
                    s_Values = new Dictionary<string, int>();
                    foreach (string line in File.Exists(s_Path) ? File.ReadAllLines(s_Path) : new string[0])
                    {
                        int split = line.LastIndexOf('=');
                        s_Values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
                    }
                }
                return s_Values;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            // Writes the file at every change, whereas Unity writes to disk on PlayerPrefs.Save or
            // when the application quits.
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        private static void Save()
        {
            File.WriteAllLines(s_Path, Values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
