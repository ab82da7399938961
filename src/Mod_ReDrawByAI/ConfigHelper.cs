/*
 * Loads a key=value text file from the mod's config folder into a dictionary, lets callers read
 * and overwrite entries, and writes the dictionary back out on Save. Comment lines, blank lines
 * and lines without '=' are kept under made-up keys "#0", "#1", and so on, so Save can write them
 * back as raw lines. Construction does all the reading, and nothing reaches disk until Save is
 * called.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MelonLoader;

namespace Mod_ReDrawByAI;

public class ConfigHelper
{
    private static string s_rootPath = GameContext.mod.GetModPathRoot();

    private string fileName;

    public Dictionary<string, string> configData;

    public ConfigHelper(string _fileName)
    {
        configData = new Dictionary<string, string>();
        // Resolves to <mod root>/Usings/InfSelector/Config/<name>.ini, so callers pass the bare
        // name without an extension.
        fileName = Path.Combine(s_rootPath, "Usings", "InfSelector", "Config", _fileName + ".ini");
        if (!File.Exists(fileName))
        {
            // Creates an empty file on first use so the reader below always has something to open.
            new StreamWriter(File.Create(fileName), Encoding.Default).Close();
        }
        StreamReader streamReader = new StreamReader(fileName, Encoding.Default);
        int commentCount = 0;
        string line;
        while ((line = streamReader.ReadLine()) != null)
        {
            if (line.StartsWith("#") || string.IsNullOrEmpty(line))
            {
                // The running counter keeps each raw line's key distinct, so Add does not collide
                // between comment lines.
                configData.Add("#" + commentCount++, line);
                continue;
            }
            // Splits on every '=', so for "a=b=c" only "b" is stored as the value.
            string[] pair = line.Split('=');
            if (pair.Length >= 2)
            {
                configData.Add(pair[0], pair[1]);
            }
            else
            {
                configData.Add("#" + commentCount++, line);
            }
        }
        streamReader.Close();
    }

    public string GetValue(string key)
    {
        if (configData.Count <= 0)
        {
            return null;
        }
        if (configData.ContainsKey(key))
        {
            return configData[key];
        }
        return null;
    }

    public void SetValue(string key, string value)
    {
        // Unknown keys are added rather than rejected, so Save writes them as new key=value lines.
        if (configData.ContainsKey(key))
        {
            configData[key] = value;
        }
        else
        {
            configData.Add(key, value);
        }
    }

    public void Save()
    {
        StreamWriter streamWriter = new StreamWriter(fileName, append: false, Encoding.Default);
        IDictionaryEnumerator dictionaryEnumerator = (IDictionaryEnumerator)configData.GetEnumerator();
        while (dictionaryEnumerator.MoveNext())
        {
            // Keys starting with "#" are the raw lines kept by the constructor and are written
            // without a key prefix.
            if (dictionaryEnumerator.Key.ToString().StartsWith("#"))
            {
                streamWriter.WriteLine(dictionaryEnumerator.Value);
            }
            else
            {
                streamWriter.WriteLine(dictionaryEnumerator.Key + "=" + dictionaryEnumerator.Value);
            }
        }
        streamWriter.Close();
    }
}
