using Xunit;

// The rules a profile's name goes through (EnterYourName's own methods, and the name typed at first run).
public class ProfileNameTests : World
{
	[Theory]
	[InlineData("An.na", false)]
	[InlineData("Anna{", false)]
	[InlineData("Anna Lee", true)]
	public void ForbiddenCharactersAreRefused(string name, bool allowed)
	{
		Assert.Equal(allowed, new EnterYourName().blackList(name));
	}

	[Theory]
	[InlineData("AnnaAnna", "Anna")]
	[InlineData("Abcdefghijkl", "Abcdefghij")]
	public void ATypedNameIsCollapsedAndCut(string typed, string made)
	{
		Do("wait 3", "click enterYourName/window_hello/OK", "wait 1", "type " + typed, "click enterYourName/window_all/OK", "wait 0.5");
		Assert.Equal("Welcome, " + made, Text("enterYourName/text_welcome"));
	}
}
