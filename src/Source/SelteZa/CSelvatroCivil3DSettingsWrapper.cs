/*
 * Sets and reads distance and angle units, and sets a global text size, on a plugin settings
 * object. Every call passes the session handle from Session_Open first.
 */
using SelvatroToCivil3DPlugin;

namespace PellaNex
{
	public static class CSelvatroCivil3DSettingsWrapper
    {
		private const string ProgID = "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DSettingsImpl2020";

		public static void Settings_SetDistanceUnits( int hSession, int units)
		{
			object[] args = { hSession, units };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>( ProgID, "Settings_SetDistanceUnits", args );
		}

		public static void Settings_SetAngleUnits( int hSession, int units)
		{
			object[] args = { hSession, units };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>( ProgID, "Settings_SetAngleUnits", args );
		}

		public static void GlobalSettings_SetTextSize( int hSession, double text_size )
		{
			object[] args = { hSession, text_size };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>( ProgID, "GlobalSettings_SetTextSize", args );
		}


		/// <summary>
		/// units starts at 0 and is read back from args[1], where reflection writes the plugin's
		/// out value; a failed call leaves it at 0.
		/// </summary>
		public static void Settings_GetDistanceUnits( int hSession, out int units )
		{
			units = 0;

			object[] args = { hSession, units };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>( ProgID, "Settings_GetDistanceUnits", args );

			units = ( int )args[1];
		}

		public static void Settings_GetAngleUnits( int hSession, out int units )
		{
			units = 0;

			object[] args = { hSession, units };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>( ProgID, "Settings_GetAngleUnits", args );

			units = ( int )args[1];
		}
	}
}
