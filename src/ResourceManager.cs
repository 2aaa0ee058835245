using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Resource manager.
/// </summary>
public class ResourceManager : Singleton<ResourceManager>
{
	#region Member
	/// <summary>
	/// The resource font dictionary.
	/// </summary>
	private Dictionary<string, Font> resourceFontDictionary = new Dictionary<string, Font>();

	/// <summary>
	/// The resource object dictionary.
	/// </summary>
	private Dictionary<string, Object> resourceObjectDictionary = new Dictionary<string, Object>();

	/// <summary>
	/// The resource Texture2D dictionary.
	/// </summary>
	private Dictionary<string, Texture2D> resourceTexture2DDictionary = new Dictionary<string, Texture2D>();
	#endregion

	#region Constructor
	/// <summary>
	/// Initializes a new instance of the <see cref="ResourceManager"/> class.
	/// </summary>
	protected ResourceManager()
	{
	}
	#endregion

	#region Getter
	/// <summary>
	/// Gets the font.
	/// </summary>
	/// <returns>The font.</returns>
	/// <param name="identifier">Identifier.</param>
	public Font GetFont(string identifier)
	{
		// A failed load is cached as null, so later calls for that identifier keep returning null
		// without retrying.
		if(!resourceFontDictionary.ContainsKey(identifier))
		{
			// Fonts are looked up under the Fonts folder; other getters take the full resource
			// path.
			Font resourceFont = Resources.Load("Fonts/"+identifier) as Font;

			resourceFontDictionary.Add(identifier, resourceFont);
		}
		return resourceFontDictionary[identifier];
	}

	/// <summary>
	/// Gets the object.
	/// </summary>
	/// <returns>The object.</returns>
	/// <param name="path">Identifier.</param>
	public Object GetObject(string path)
	{
		if(!resourceObjectDictionary.ContainsKey(path))
		{
			// Cached by path for the life of this object, so the same asset is loaded once.
			Object resourceObject = Resources.Load(path);
			resourceObjectDictionary.Add(path, resourceObject);
		}
		return resourceObjectDictionary[path];
	}

	public Texture2D GetTexture2D(string path)
	{
		// Kept separate from the object cache so a path may be cached once as a texture and once
		// as a plain object.
		if(!resourceTexture2DDictionary.ContainsKey(path))
		{
			Texture2D texture = Resources.Load(path) as Texture2D;
			resourceTexture2DDictionary.Add(path,texture);
		}
		return resourceTexture2DDictionary[path];
	}

	#endregion
}
