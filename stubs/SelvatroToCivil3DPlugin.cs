// Stand-in for the Selvatro plugin's interfaces. The wrappers only cast to them and call by name.
namespace SelvatroToCivil3DPlugin
{
	public interface ISelvatroToCivil3DImportExportPlugin
	{
	}

	public interface ISelvatroToCivil3DConnectSession
	{
	}

	public interface ISelvatroToCivil3DSettings
	{
	}

	public class TinSurfaceVertex
	{
		public double n;
		public double e;
		public double h;
	}
}
