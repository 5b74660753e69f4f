// Stand-in for AutoCAD's COM application object (Autodesk.AutoCAD.Interop), which can't run here.
// GetInterfaceObject creates the class registered under a ProgID: here the stand-in class whose
// full name it is, matched without regard to case, as COM matches ProgIDs.
namespace Autodesk.AutoCAD.Interop
{
	public class AcadApplication
	{
		public object GetInterfaceObject( string prog_id )
		{
			foreach( System.Type type in typeof( AcadApplication ).Assembly.GetTypes() )
			{
				if( System.String.Equals( type.FullName, prog_id, System.StringComparison.OrdinalIgnoreCase ) )
				{
					return System.Activator.CreateInstance( type );
				}
			}
			throw new System.ArgumentException( "no class is registered under " + prog_id );
		}
	}
}
