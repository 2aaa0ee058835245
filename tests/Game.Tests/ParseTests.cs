/*
 * Pins down the Parse conversions that stored values and XML data go through: lists joined with
 * _#_, dictionaries stored as key|value pairs joined the same way, and what bad numbers, bools and
 * enum names turn into.
 */
using System.Collections.Generic;
using Xunit;

// The rules of Parse that the stored formats (PlayerPrefs) and the XML data rest on.
public class ParseTests
{
	[Fact]
	public void ListsRoundTripAndAnEmptyStringReadsBackAsOneEmptyItem() {
		List<string> list = new List<string> { "Copy", "None" };
		Assert.Equal("Copy_#_None", Parse.ListStringToString(list));
		Assert.Equal(list, Parse.StringToListString("Copy_#_None"));
		Assert.Equal("", Parse.ListStringToString(new List<string>()));
		// An empty list is written as an empty string, but reading "" gives one empty item, so an
		// empty list does not survive a round trip.
		Assert.Equal(new List<string> { "" }, Parse.StringToListString(""));
	}

	[Fact]
	public void DictionariesRoundTripAndBadNumbersBecomeZero() {
		Dictionary<string, int> resources = new Dictionary<string, int> { { "Plastic", 3 }, { "Paper", 10 } };
		string stored = Parse.DictianryStringIntToString(resources);
		Assert.Equal("Plastic|3_#_Paper|10", stored);
		Assert.Equal(resources, Parse.StringToDictianryStringInt(stored));
		Assert.Empty(Parse.StringToDictianryStringInt(""));
		// A value that isn't a number reads as 0 instead of failing, but a repeated key throws
		// ArgumentException.
		Assert.Equal(0, Parse.StringToDictianryStringInt("Plastic|x")["Plastic"]);
		Assert.Throws<System.ArgumentException>(() => Parse.StringToDictianryStringInt("a|1_#_a|2"));
	}

	[Fact]
	public void NumbersBoolsAndEnumsFollowTheirRules() {
		Assert.Equal(42, Parse.StringToInt("42"));
		Assert.Equal(0, Parse.StringToInt("4x"));
		Assert.Equal(0, Parse.StringToInt(null));
		Assert.True(Parse.StringToBool("true"));
		// Only lowercase "true" counts as true.
		Assert.False(Parse.StringToBool("True"));
		Assert.Equal(Config.Room.uuids.MathsRoom, Parse.StringToEnum<Config.Room.uuids>("MathsRoom"));
		// Without a default, an enum name must match in case, or ArgumentException is thrown; with
		// MathsRoom as the default, "mathsroom" gives MathsRoom and no exception.
		Assert.Throws<System.ArgumentException>(() => Parse.StringToEnum<Config.Room.uuids>("mathsroom"));
		Assert.Equal(Config.Room.uuids.MathsRoom, Parse.StringToEnum("mathsroom", Config.Room.uuids.MathsRoom));
	}
}
