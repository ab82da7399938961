/*
 * Holds a string dictionary that the named constructor fills from a ConfigHelper file. The
 * assignment shares the helper's dictionary instance rather than copying it.
 */
using System.Collections.Generic;
using MelonLoader;

namespace Mod_ReDrawByAI;

public class TCache
{
    public Dictionary<string, string> keyValues = new Dictionary<string, string>();

    /// <summary>
    /// The parameterless constructor keeps this Jsons folder path; the named constructor replaces
    /// it.
    /// </summary>
    public string RootPath = GameContext.mod.GetModPathRoot("/CheckBox/ResourcePackage/Jsons");

    public TCache()
    {
    }

    public TCache(string infName)
    {
        keyValues = new Dictionary<string, string>();
        RootPath = GameContext.mod.GetModPathRoot("/Usings/InfSelector/Config/" + infName + ".inf");
        ConfigHelper configHelper = new ConfigHelper(infName);
        keyValues = configHelper.configData;
    }
}
