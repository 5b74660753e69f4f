/*
 * Opens each session with its document lock held, because these tests set values and the session
 * tests show that a set without the lock has no effect. Values are read back through the getter
 * or, for the text size, straight from the shared Sessions table keyed by the session handle.
 */
using PellaNex;
using SelvatroToCivil3DPlugin2020;
using Xunit;

public class SettingsTests
{
	private static int OpenLocked()
	{
		int session = CSelvatroCivil3DSessionWrapper.Session_Open( Site.File );
		CSelvatroCivil3DSessionWrapper.Session_OpenDocumentLock( session );
		return session;
	}

	[Fact]
	public void Angle_units_read_back_as_the_drawing_holds_them_and_as_set()
	{
		int session = OpenLocked();
		CSelvatroCivil3DSettingsWrapper.Settings_GetAngleUnits( session, out int units );
		Assert.Equal( 1, units );
		CSelvatroCivil3DSettingsWrapper.Settings_SetAngleUnits( session, 3 );
		CSelvatroCivil3DSettingsWrapper.Settings_GetAngleUnits( session, out units );
		Assert.Equal( 3, units );
		CSelvatroCivil3DSessionWrapper.Session_Close( session );
	}

	[Fact]
	public void Text_size_changes_the_drawing()
	{
		int session = OpenLocked();
		CSelvatroCivil3DSettingsWrapper.GlobalSettings_SetTextSize( session, 3.5 );
		Assert.Equal( 3.5, CSelvatroToCivil3DConnectSessionImpl2020.Sessions[session].Drawing.TextSize );
		CSelvatroCivil3DSessionWrapper.Session_Close( session );
	}
}
