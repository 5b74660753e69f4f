/*
 * Site gives the path of site.xml in the test output folder, and every test class uses it. The
 * assembly attribute stops xUnit from running test collections in parallel across the whole test
 * assembly. The tests here cover a failed open, a call on a closed session, and setting the
 * distance units with and without the document lock.
 */
using System;
using System.IO;
using PellaNex;
using Xunit;

// The stand-in keeps its sessions in one static table, as the plugin does inside Civil 3D.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

public static class Site
{
	public static readonly string File = Path.Combine( AppContext.BaseDirectory, "site.xml" );
}

public class SessionTests
{
	[Fact]
	public void Session_Open_on_a_missing_drawing_fails_with_0()
	{
		Assert.Equal( 0, CSelvatroCivil3DSessionWrapper.Session_Open( "no-such-drawing.xml" ) );
	}

	[Fact]
	public void A_session_opens_on_a_drawing_and_a_call_after_it_closes_fails_and_is_traced()
	{
		int session = CSelvatroCivil3DSessionWrapper.Session_Open( Site.File );
		Assert.True( session > 0 );
		CSelvatroCivil3DSettingsWrapper.Settings_GetDistanceUnits( session, out int units );
		Assert.Equal( 2, units );

		CSelvatroCivil3DSessionWrapper.Session_Close( session );
		// Console.Error is swapped for a StringWriter to catch the trace of the failing call. It
		// is put back in finally so that a throw can't leave it redirected for later tests.
		StringWriter trace = new StringWriter();
		TextWriter standard_error = Console.Error;
		Console.SetError( trace );
		try
		{
			CSelvatroCivil3DSettingsWrapper.Settings_GetDistanceUnits( session, out units );
		}
		finally
		{
			Console.SetError( standard_error );
		}
		Assert.Equal( 0, units );
		Assert.StartsWith( "Settings_GetDistanceUnits failed: ", trace.ToString() );
	}

	[Fact]
	public void Distance_units_change_only_under_the_document_lock()
	{
		int session = CSelvatroCivil3DSessionWrapper.Session_Open( Site.File );
		// Without the lock, the set is expected to have no effect, so the drawing's own value of 2
		// reads back. After the lock is closed again, setting 6 is likewise expected to leave 5.
		CSelvatroCivil3DSettingsWrapper.Settings_SetDistanceUnits( session, 5 );
		CSelvatroCivil3DSettingsWrapper.Settings_GetDistanceUnits( session, out int units );
		Assert.Equal( 2, units );

		CSelvatroCivil3DSessionWrapper.Session_OpenDocumentLock( session );
		CSelvatroCivil3DSettingsWrapper.Settings_SetDistanceUnits( session, 5 );
		CSelvatroCivil3DSessionWrapper.Session_CloseDocumentLock( session );
		CSelvatroCivil3DSettingsWrapper.Settings_SetDistanceUnits( session, 6 );
		CSelvatroCivil3DSettingsWrapper.Settings_GetDistanceUnits( session, out units );
		Assert.Equal( 5, units );
		CSelvatroCivil3DSessionWrapper.Session_Close( session );
	}
}
