// Stand-in for the Selvatro plugin's settings class inside Civil 3D: the drawing's units and text
// size, which change only while the document is locked.
using SelvatroToCivil3DPlugin;

namespace SelvatroToCivil3DPlugin2020
{
	public class CSelvatroToCivil3DSettingsImpl2020 : ISelvatroToCivil3DSettings
	{
		private static Drawing Locked( int hSession )
		{
			Session session = Session.Of( hSession );
			if( !session.IsLocked )
			{
				throw new System.InvalidOperationException( "the document of session " + hSession + " is not locked" );
			}
			return session.Drawing;
		}

		public void Settings_SetDistanceUnits( int hSession, int units )
		{
			Locked( hSession ).DistanceUnits = units;
		}

		public void Settings_SetAngleUnits( int hSession, int units )
		{
			Locked( hSession ).AngleUnits = units;
		}

		public void GlobalSettings_SetTextSize( int hSession, double text_size )
		{
			Locked( hSession ).TextSize = text_size;
		}

		public void Settings_GetDistanceUnits( int hSession, out int units )
		{
			units = Session.Of( hSession ).Drawing.DistanceUnits;
		}

		public void Settings_GetAngleUnits( int hSession, out int units )
		{
			units = Session.Of( hSession ).Drawing.AngleUnits;
		}
	}
}
