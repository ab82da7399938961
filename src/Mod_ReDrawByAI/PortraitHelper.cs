using System;
using System.Collections.Generic;
using System.IO;
using MelonLoader;
using UnhollowerBaseLib;
using UnityEngine;

namespace Mod_ReDrawByAI;

public class PortraitHelper
{
	public static Dictionary<string, Texture2D> GetGameObject(string portraitType, string portraitSex, string portraitPart)
	{
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		Dictionary<string, Texture2D> dictionary2 = new Dictionary<string, Texture2D>();
		try
		{
			string realValue = portraitType.TextAndValue();
			if (realValue != "" && portraitSex.TextAndValue() != "" && portraitPart.TextAndValue() != "")
			{
				dictionary.Clear();
				string text = Path.Combine("Assets/CheckBox/Prefab", realValue, portraitSex.TextAndValue(), portraitPart.TextAndValue()).Replace("\\", "/");
				Il2CppArrayBase<UnityEngine.Object> array = Resources.LoadAll(text);
				foreach (UnityEngine.Object @object in array)
				{
					dictionary.Add(@object.name, text + "/" + @object.name);
				}
				foreach (KeyValuePair<string, string> item in dictionary)
				{
					Il2CppArrayBase<SpriteRenderer> componentsInChildren = Resources.Load<GameObject>(item.Value.Replace(".prefab", "")).GetComponentsInChildren<SpriteRenderer>();
					foreach (SpriteRenderer spriteRenderer in componentsInChildren)
					{
						Texture2D texture = spriteRenderer.sprite.texture;
						if (!dictionary2.ContainsKey(texture.name))
						{
							dictionary2.Add(texture.name, texture);
						}
					}
				}
			}
			return dictionary2;
		}
		catch (Exception ex)
		{
			MelonLogger.Msg(ex.Message);
			return dictionary2;
		}
	}

	public static Dictionary<string, Texture2D> GetGameObject(string portraitType, string portraitSex, string portraitPart, string portraitName)
	{
		Dictionary<string, Texture2D> dictionary = new Dictionary<string, Texture2D>();
		try
		{
			string realValue = portraitType.TextAndValue();
			if (realValue != "" && portraitSex.TextAndValue() != "" && portraitPart.TextAndValue() != "")
			{
				string text = Path.Combine("Assets/CheckBox/Prefab", realValue, portraitSex.TextAndValue(), portraitPart.TextAndValue(), portraitName).Replace("\\", "/");
				Il2CppArrayBase<SpriteRenderer> componentsInChildren = Resources.Load<GameObject>(text).GetComponentsInChildren<SpriteRenderer>();
				foreach (SpriteRenderer spriteRenderer in componentsInChildren)
				{
					Texture2D texture = spriteRenderer.sprite.texture;
					if (!dictionary.ContainsKey(texture.name))
					{
						dictionary.Add(texture.name, texture);
					}
				}
			}
			return dictionary;
		}
		catch (Exception ex)
		{
			MelonLogger.Msg(ex.Message);
			return dictionary;
		}
	}

	public static bool ReplaceTexture(string portraitType, string portraitSex, string portraitPart, string portraitName, string partName, byte[] img)
	{
		string realValue = portraitType.TextAndValue();
		if (realValue != "" && portraitSex.TextAndValue() != "" && portraitPart.TextAndValue() != "")
		{
			string text = Path.Combine("Assets/CheckBox/Prefab", realValue, portraitSex.TextAndValue(), portraitPart.TextAndValue(), portraitName).Replace("\\", "/");
			Il2CppArrayBase<SpriteRenderer> componentsInChildren = Resources.Load<GameObject>(text).GetComponentsInChildren<SpriteRenderer>();
			foreach (SpriteRenderer spriteRenderer in componentsInChildren)
			{
				if (spriteRenderer.sprite.texture.name == partName)
				{
					return ImageConversion.LoadImage(spriteRenderer.sprite.texture, img);
				}
			}
		}
		return false;
	}
}
