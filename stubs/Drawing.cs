// Stand-in for the drawing that is open in Civil 3D: read with XmlSerializer from a small XML file.
using System.IO;
using System.Xml.Serialization;

namespace SelvatroToCivil3DPlugin2020
{
	public class Drawing
	{
		[XmlAttribute] public int DistanceUnits;
		[XmlAttribute] public int AngleUnits;
		[XmlAttribute] public double TextSize;

		public static Drawing Load( string file_name )
		{
			using( FileStream stream = File.OpenRead( file_name ) )
			{
				return ( Drawing )new XmlSerializer( typeof( Drawing ) ).Deserialize( stream );
			}
		}
	}
}
