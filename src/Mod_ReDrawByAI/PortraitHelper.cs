/*
 * Finds portrait prefabs under the Resources path Assets/CheckBox/Prefab/<type>/<sex>/<part>,
 * optionally followed by /<name>. It then either collects the textures behind their child
 * SpriteRenderers or overwrites one of those textures with new image bytes. Each input first goes
 * through TextAndValue, so localized labels become folder names. The two GetGameObject overloads
 * log errors and return what they gathered so far, while ReplaceTexture lets exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MelonLoader;
using UnhollowerBaseLib;
using UnityEngine;

namespace Mod_ReDrawByAI;

public class PortraitHelper
{
	/// <summary>
	/// Gathers the textures of every prefab in a part folder, keyed by texture name; when several
	/// sprites share a texture, only the first is kept.
	/// </summary>
	public static Dictionary<string, Texture2D> GetGameObject(string portraitType, string portraitSex, string portraitPart)
	{
		Dictionary<string, string> prefabPaths = new Dictionary<string, string>();
		Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();
		try
		{
			string realValue = portraitType.TextAndValue();
			if (realValue != "" && portraitSex.TextAndValue() != "" && portraitPart.TextAndValue() != "")
			{
				prefabPaths.Clear();
				// Path.Combine may insert backslashes, so they are replaced with the forward
				// slashes Resources paths use; for example "立绘", "Male", "Hair" gives
				// "Assets/CheckBox/Prefab/Portrait/Male/Hair".
				string path = Path.Combine("Assets/CheckBox/Prefab", realValue, portraitSex.TextAndValue(), portraitPart.TextAndValue()).Replace("\\", "/");
				Il2CppArrayBase<UnityEngine.Object> assets = Resources.LoadAll(path);
				foreach (UnityEngine.Object asset in assets)
				{
					// Maps each loaded asset's name to its full path so the second loop can load
					// each one as a GameObject.
					prefabPaths.Add(asset.name, path + "/" + asset.name);
				}
				foreach (KeyValuePair<string, string> item in prefabPaths)
				{
					// Resources.Load takes paths without an extension, hence the ".prefab" strip;
					// if the load returns null, the call throws and the catch ends the whole scan.
					Il2CppArrayBase<SpriteRenderer> componentsInChildren = Resources.Load<GameObject>(item.Value.Replace(".prefab", "")).GetComponentsInChildren<SpriteRenderer>();
					foreach (SpriteRenderer spriteRenderer in componentsInChildren)
					{
						Texture2D texture = spriteRenderer.sprite.texture;
						if (!textures.ContainsKey(texture.name))
						{
							textures.Add(texture.name, texture);
						}
					}
				}
			}
			return textures;
		}
		catch (Exception ex)
		{
			MelonLogger.Msg(ex.Message);
			return textures;
		}
	}

	public static Dictionary<string, Texture2D> GetGameObject(string portraitType, string portraitSex, string portraitPart, string portraitName)
	{
		Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();
		try
		{
			string realValue = portraitType.TextAndValue();
			if (realValue != "" && portraitSex.TextAndValue() != "" && portraitPart.TextAndValue() != "")
			{
				string path = Path.Combine("Assets/CheckBox/Prefab", realValue, portraitSex.TextAndValue(), portraitPart.TextAndValue(), portraitName).Replace("\\", "/");
				// If no prefab exists at this path, the call throws into the catch and an empty
				// dictionary is returned.
				Il2CppArrayBase<SpriteRenderer> componentsInChildren = Resources.Load<GameObject>(path).GetComponentsInChildren<SpriteRenderer>();
				foreach (SpriteRenderer spriteRenderer in componentsInChildren)
				{
					Texture2D texture = spriteRenderer.sprite.texture;
					if (!textures.ContainsKey(texture.name))
					{
						textures.Add(texture.name, texture);
					}
				}
			}
			return textures;
		}
		catch (Exception ex)
		{
			MelonLogger.Msg(ex.Message);
			return textures;
		}
	}

	public static bool ReplaceTexture(string portraitType, string portraitSex, string portraitPart, string portraitName, string partName, byte[] img)
	{
		string realValue = portraitType.TextAndValue();
		if (realValue != "" && portraitSex.TextAndValue() != "" && portraitPart.TextAndValue() != "")
		{
			string path = Path.Combine("Assets/CheckBox/Prefab", realValue, portraitSex.TextAndValue(), portraitPart.TextAndValue(), portraitName).Replace("\\", "/");
			Il2CppArrayBase<SpriteRenderer> componentsInChildren = Resources.Load<GameObject>(path).GetComponentsInChildren<SpriteRenderer>();
			foreach (SpriteRenderer spriteRenderer in componentsInChildren)
			{
				// Only the first renderer whose texture name matches is changed; LoadImage
				// rewrites that texture in place, so every sprite using it shows the new image.
				if (spriteRenderer.sprite.texture.name == partName)
				{
					return ImageConversion.LoadImage(spriteRenderer.sprite.texture, img);
				}
			}
		}
		return false;
	}
}
