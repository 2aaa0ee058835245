/*
 * Static helpers that format seconds as mm:ss, a fraction from two ints, and a number with group
 * separators.
 */
using UnityEngine;

public class Format {

    public static string IntToMinutes(int time)
    {
        string minutes = Mathf.Floor(time / 60).ToString("00");
        string seconds = (time % 60).ToString("00");

        string timeAsString = minutes + ":" + seconds;

        return timeAsString;
    }

    public static float PercentageAsFloat(int value, int maxValue)
    {
        // Integer division truncates first, so 2 of 3 gives 200/3 = 66 and then 0.66.
        return (value * 100) / maxValue / 100f;
    }

    public static string IntToNumber(int value)
    {
        return value.ToString("N0");
    }
}
