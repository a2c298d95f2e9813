/*
 * Tests the hex conversion procedures both directly and through their service classes, pinning
 * edge cases: a leading space, upper-case digits, zero, empty input and non-hex letters.
 */
using GeneXus.Programs.sdplusbaseobjects;
using Xunit;

public class HexTests
{
	[Fact]
	public void DecimalFromHexParsesThenSumsTheDigits()
	{
		Assert.Equal(61597, new sdpgetdecimalfromhex().executeUdp(" f09d"));
		Assert.Equal(31, new sdpgetdecimalfromhex().executeUdp("1F"));
		Assert.Equal(0, new sdpgetdecimalfromhex().executeUdp("0"));
		Assert.Equal(0, new sdpgetdecimalfromhex().executeUdp(""));
		// Non-hex letters give a negative result rather than zero or an exception.
		Assert.Equal(-17, new sdpgetdecimalfromhex().executeUdp("ZZ"));
	}

	[Fact]
	public void UnicodeFromHexGivesTheCharacterAbove32767()
	{
		Assert.Equal("\uf19c", new sdpgetunicodefromhex().executeUdp("f19c"));
	}

	[Fact]
	public void ServicesGiveTheirOutValue()
	{
		string character;
		int number;
		new sdpgetunicodefromhex_services().execute("f015", out character);
		new sdpgetdecimalfromhex_services().execute("f09d", out number);
		Assert.Equal("\uf015", character);
		Assert.Equal(61597, number);
	}
}
