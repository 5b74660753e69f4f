// Stand-in for the Selvatro plugin's utilities inside Civil 3D: the running application, and its trace.
using Autodesk.AutoCAD.Interop;

namespace SelvatroCivil3DUtils
{
	public static class Services
	{
		private static readonly AcadApplication running_application = new AcadApplication();

		public static AcadApplication GetAcadInstance()
		{
			return running_application;
		}
	}

	public static class Trace
	{
		public static void Message( string message )
		{
			System.Console.Error.WriteLine( message );
		}
	}
}
