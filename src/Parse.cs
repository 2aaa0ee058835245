/*
 * Converts strings to ints, floats, bools and enums, and turns string lists and string-to-int
 * dictionaries into separator-joined strings and back. Failed numeric parses fall back to zero.
 * Each list or dictionary writer pairs with the matching reader as long as no item contains the
 * separator.
 */
using System;
using System.Collections.Generic;

public class Parse
{
	private const string SEPARATOR = "_#_";

	public static int StringToInt(string stringToParse)
	{
		int parsedInt;

		// Null, non-numeric or out-of-range text such as "99999999999" fails TryParse and yields
		// 0.
		if (!Int32.TryParse(stringToParse, out parsedInt))
		{
			parsedInt = 0;
		}

		return parsedInt;
	}

	public static T StringToEnum<T>(string value)
	{
		// Enum.Parse throws if the text names no member of T.
		return (T) Enum.Parse(typeof(T), value);
	}

	public static T StringToEnum<T>(string value, T defaultValue)
	{
		// Only a defined member name passes and gets parsed; anything else returns the fallback.
		if (!Enum.IsDefined(typeof(T), value))
		{
			return defaultValue;
		}

		return (T)Enum.Parse(typeof(T), value);
	}

	public static float StringToFloat(string stringToParse)
	{
		float parsedFloat;

		if (!float.TryParse(stringToParse, out parsedFloat))
		{
			parsedFloat = 0f;
		}

		return parsedFloat;
	}

	public static bool StringToBool(string stringToParse)
	{
		bool parsedBool = false;

		// Only the exact lowercase "true" gives true; "True" or any other text gives false.
		if (stringToParse == "true") parsedBool = true;
		if (stringToParse == "false") parsedBool = false;

		return parsedBool;
	}

	//editor and internal use only (strings cannot contain _#_)
	public static string ListStringToString(List<string> list)
	{
		string serializedList = string.Empty;

		if (list != null && list.Count > 0)
		{
			foreach(string item in list)
			{
				serializedList += item + SEPARATOR;
			}

			// Drops the trailing separator, so ["a","b"] becomes "a_#_b_#_" and then "a_#_b"; a
			// null or empty list stays "".
			serializedList = serializedList.Remove(serializedList.Length - SEPARATOR.Length);
		}

		return serializedList;
	}

	//editor and internal use only (strings cannot contain _#_)
	public static List<string> StringToListString(string serializedList)
	{
		List<string> parsedList = new List<string>();
		// Splitting "" gives one empty item, so an empty string yields [""], not an empty list.
		string[] tmp = serializedList.Split(new string[]{SEPARATOR}, StringSplitOptions.None);

		foreach(string parsedItem in tmp)
		{
			parsedList.Add(parsedItem);
		}

		return parsedList;
	}

	//editor and internal use only (strings cannot contain _#_ or |)
	public static string DictianryStringIntToString(Dictionary<string, int> dictionary)
	{
		string serializedDictionary = string.Empty;

		if (dictionary != null && dictionary.Count > 0)
		{
			foreach(KeyValuePair<string,int> keyValuePair  in dictionary)
			{
				// An entry {"x", 3} is written as "x|3".
				serializedDictionary += keyValuePair.Key + "|" + keyValuePair.Value + SEPARATOR;
			}

			serializedDictionary = serializedDictionary.Remove(serializedDictionary.Length - SEPARATOR.Length);
		}

		return serializedDictionary;
	}

	//editor and internal use only (strings cannot contain _#_ or |)
	public static Dictionary<string, int> StringToDictianryStringInt(string serializedDictionary)
	{
		Dictionary<string, int> parsedDictionary = new Dictionary<string, int>();
		
		// Empty input returns an empty dictionary instead of attempting to parse a blank entry.
		if (serializedDictionary != string.Empty)
		{
			string[] serializedDictionaryItems = serializedDictionary.Split(new string[]{SEPARATOR}, StringSplitOptions.None);
			
			foreach(string serializedDictionaryItem in serializedDictionaryItems)
			{
				string[] serializedDictionaryItemKeyValuePair = serializedDictionaryItem.Split(new string[]{"|"}, StringSplitOptions.None);
				// A duplicate key makes Add throw, and an entry without "|" has no index 1; a bad
				// value parses to 0.
				parsedDictionary.Add(serializedDictionaryItemKeyValuePair[0].ToString(), StringToInt(serializedDictionaryItemKeyValuePair[1]));
			}
		}

		return parsedDictionary;
	}
}
