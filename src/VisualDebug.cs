/*
 * Appends logged values as lines to a UILabel that is shared through a static field.
 */
using UnityEngine;

public class VisualDebug : CCMonoBehaviour
{
	private static UILabel log;

	void Awake()
	{
		log = GetComponent<UILabel>();
	}

	public static void Log(object log)
	{
		VisualDebug.log.text = VisualDebug.log.text + log.ToString() + "\n";
	}

	public void Clear()
	{
		log.text = string.Empty;
	}
}
