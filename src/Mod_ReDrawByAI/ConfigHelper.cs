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
        fileName = Path.Combine(s_rootPath, "Usings", "InfSelector", "Config", _fileName + ".ini");
        if (!File.Exists(fileName))
        {
            new StreamWriter(File.Create(fileName), Encoding.Default).Close();
        }
        StreamReader streamReader = new StreamReader(fileName, Encoding.Default);
        int num = 0;
        string text;
        while ((text = streamReader.ReadLine()) != null)
        {
            if (text.StartsWith("#") || string.IsNullOrEmpty(text))
            {
                configData.Add("#" + num++, text);
                continue;
            }
            string[] array = text.Split('=');
            if (array.Length >= 2)
            {
                configData.Add(array[0], array[1]);
            }
            else
            {
                configData.Add("#" + num++, text);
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
            return configData[key].ToString();
        }
        return null;
    }

    public void SetValue(string key, string value)
    {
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
            if (dictionaryEnumerator.Key.ToString().StartsWith("#"))
            {
                streamWriter.WriteLine(dictionaryEnumerator.Value);
            }
            else
            {
                streamWriter.WriteLine(dictionaryEnumerator.Key?.ToString() + "=" + dictionaryEnumerator.Value);
            }
        }
        streamWriter.Close();
    }
}
