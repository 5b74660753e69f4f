// Stand-in for the drawing that is open in Civil 3D: read with XmlSerializer from a small XML file.
// Coordinates are the CAD's: X east, Y north, Z the height.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SelvatroToCivil3DPlugin2020
{
	public class Drawing
	{
		[XmlAttribute] public int DistanceUnits;
		[XmlAttribute] public int AngleUnits;
		[XmlAttribute] public double TextSize;
		[XmlElement( "Layer" )] public List<Layer> Layers = new List<Layer>();
		[XmlElement( "Point" )] public List<Entity> Points = new List<Entity>();
		[XmlElement( "CogoPoint" )] public List<CogoPoint> CogoPoints = new List<CogoPoint>();
		[XmlElement( "Polyline" )] public List<Polyline> Polylines = new List<Polyline>();
		[XmlElement( "PolyFaceMesh" )] public List<PolyFaceMesh> PolyFaceMeshes = new List<PolyFaceMesh>();
		[XmlElement( "Face3D" )] public List<Entity> Faces3D = new List<Entity>();
		[XmlElement( "Arc" )] public List<Arc> Arcs = new List<Arc>();
		[XmlElement( "Circle" )] public List<Circle> Circles = new List<Circle>();
		[XmlElement( "Line" )] public List<Entity> Lines = new List<Entity>();
		[XmlElement( "Surface" )] public List<Entity> Surfaces = new List<Entity>();
		[XmlElement( "Text" )] public List<Text> Texts = new List<Text>();

		public static Drawing Load( string file_name )
		{
			using( FileStream stream = File.OpenRead( file_name ) )
			{
				return ( Drawing )new XmlSerializer( typeof( Drawing ) ).Deserialize( stream );
			}
		}
	}

	public class DbObject
	{
		[XmlAttribute] public long Handle;
		[XmlAttribute] public string Name = System.String.Empty;
		[XmlAttribute] public int Color;
	}

	public class Layer : DbObject
	{
		[XmlAttribute] public int LineStyle;
		[XmlAttribute] public int LineWidth;
		[XmlAttribute] public int PointSymbol;
		[XmlAttribute] public int AreaFillStyle;
		[XmlAttribute] public int AreaTransparency;
		[XmlAttribute] public bool IsHidden;
	}

	public class Vertex
	{
		[XmlAttribute] public double X;
		[XmlAttribute] public double Y;
		[XmlAttribute] public double Z;
		[XmlAttribute] public double Bulge;
	}

	// A point's position, an arc's or circle's centre, a text's insertion point; a line's
	// vertices are its start and end.
	public class Entity : DbObject
	{
		[XmlAttribute] public string LayerName = System.String.Empty;
		[XmlAttribute] public int Style;
		[XmlAttribute] public int Width;
		[XmlAttribute] public double X;
		[XmlAttribute] public double Y;
		[XmlAttribute] public double Z;
		[XmlElement( "Vertex" )] public List<Vertex> Vertices = new List<Vertex>();
	}

	public class CogoPoint : Entity
	{
		[XmlAttribute] public string RawDescription = System.String.Empty;
	}

	public class Polyline : Entity
	{
		[XmlAttribute] public bool Is3d;
		[XmlAttribute] public bool IsClosed;
	}

	public class Face
	{
		[XmlAttribute] public short V0;
		[XmlAttribute] public short V1;
		[XmlAttribute] public short V2;
		[XmlAttribute] public short V3;
	}

	public class PolyFaceMesh : Entity
	{
		[XmlElement( "Face" )] public List<Face> Faces = new List<Face>();
	}

	public class Circle : Entity
	{
		[XmlAttribute] public double Radius;
	}

	public class Arc : Circle
	{
		[XmlAttribute] public double StartAngle;
		[XmlAttribute] public double EndAngle;
	}

	public class Text : Entity
	{
		[XmlAttribute] public double Height;
		[XmlAttribute] public double Rotation;
		[XmlAttribute] public int InsertionStyle;
		[XmlText] public string Value = System.String.Empty;
	}
}
