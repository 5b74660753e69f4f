using PellaNex;
using Xunit;

public class SessionTests
{
	[Fact]
	public void Session_Open_on_a_missing_drawing_fails_with_0()
	{
		Assert.Equal( 0, CSelvatroCivil3DSessionWrapper.Session_Open( "no-such-drawing.xml" ) );
	}
}
