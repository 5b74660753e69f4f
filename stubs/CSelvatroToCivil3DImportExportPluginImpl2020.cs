// Stand-in for the Selvatro plugin's import class inside Civil 3D: it reads the entities of the
// session's drawing, inside an open transaction, and answers n = Y, e = X, h = Z.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SelvatroToCivil3DPlugin;

namespace SelvatroToCivil3DPlugin2020
{
	public class CSelvatroToCivil3DImportExportPluginImpl2020 : ISelvatroToCivil3DImportExportPlugin
	{
		private static Drawing Read( int hSession )
		{
			Session session = Session.Of( hSession );
			if( !session.InTransaction )
			{
				throw new InvalidOperationException( "session " + hSession + " has no open transaction" );
			}
			return session.Drawing;
		}

		private static IEnumerator Handles<T>( int hSession, Func<Drawing, List<T>> kind ) where T : DbObject
		{
			return kind( Read( hSession ) ).Select( item => item.Handle ).ToArray().GetEnumerator();
		}

		private static T Find<T>( int hSession, Func<Drawing, List<T>> kind, long handle ) where T : DbObject
		{
			return kind( Read( hSession ) ).Find( item => item.Handle == handle ) ?? throw new KeyNotFoundException( "no object with handle " + handle );
		}

		private static void Place( double x, double y, double z, out double n, out double e, out double h )
		{
			n = y;
			e = x;
			h = z;
		}

		public void Point_GetObjectIdCollection( int hSession, out IEnumerator array )
		{
			array = Handles( hSession, drawing => drawing.Points );
		}

		public void Point_Get( int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out int color )
		{
			Entity point = Find( hSession, drawing => drawing.Points, handle );
			name = point.Name;
			layer_name = point.LayerName;
			Place( point.X, point.Y, point.Z, out n, out e, out h );
			color = point.Color;
		}

		public void AeccPoint_GetObjectIdCollection( int hSession, out IEnumerator array )
		{
			array = Handles( hSession, drawing => drawing.CogoPoints );
		}

		public void AeccPoint_Get( int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out string raw_description )
		{
			CogoPoint point = Find( hSession, drawing => drawing.CogoPoints, handle );
			name = point.Name;
			layer_name = point.LayerName;
			Place( point.X, point.Y, point.Z, out n, out e, out h );
			raw_description = point.RawDescription;
		}

		public void Polyline_GetObjectIdCollection( int hSession, out IEnumerator array )
		{
			array = Handles( hSession, drawing => drawing.Polylines );
		}

		public void Polyline_Get( int hSession, long handle, out string name, out string layer_name, out int color, out int style, out int width, out bool is3d, out bool is_closed, out int point_count )
		{
			Polyline polyline = Find( hSession, drawing => drawing.Polylines, handle );
			name = polyline.Name;
			layer_name = polyline.LayerName;
			color = polyline.Color;
			style = polyline.Style;
			width = polyline.Width;
			is3d = polyline.Is3d;
			is_closed = polyline.IsClosed;
			point_count = polyline.Vertices.Count;
		}

		public void Polyline_GetPoint( int hSession, long handle, int point_id, bool is3d, out double n, out double e, out double h, out double bulge )
		{
			Vertex vertex = Find( hSession, drawing => drawing.Polylines, handle ).Vertices[point_id];
			Place( vertex.X, vertex.Y, vertex.Z, out n, out e, out h );
			bulge = vertex.Bulge;
		}

		public void Layer_GetObjectIdCollection( int hSession, out IEnumerator array )
		{
			array = Handles( hSession, drawing => drawing.Layers );
		}

		public void Layer_Get( int hSession, long layer_id, out string name, out int color, out int line_style, out int line_width, out int point_symbol, out int area_fill_style, out int area_transparency, out bool is_hidden )
		{
			Layer layer = Find( hSession, drawing => drawing.Layers, layer_id );
			name = layer.Name;
			color = layer.Color;
			line_style = layer.LineStyle;
			line_width = layer.LineWidth;
			point_symbol = layer.PointSymbol;
			area_fill_style = layer.AreaFillStyle;
			area_transparency = layer.AreaTransparency;
			is_hidden = layer.IsHidden;
		}

		public void PolyFaceMesh_GetObjectIdCollection( int hSession, out IEnumerator array )
		{
			array = Handles( hSession, drawing => drawing.PolyFaceMeshes );
		}

		public void PolyFaceMesh_Get( int hSession, long mesh_id, out string name, out string layer_name, out int vertex_count, out int face_count, out int color )
		{
			PolyFaceMesh mesh = Find( hSession, drawing => drawing.PolyFaceMeshes, mesh_id );
			name = mesh.Name;
			layer_name = mesh.LayerName;
			vertex_count = mesh.Vertices.Count;
			face_count = mesh.Faces.Count;
			color = mesh.Color;
		}

		public void PolyFaceMesh_GetVertex( int hSession, long mesh_id, int vertex_id, out double n, out double e, out double h )
		{
			Vertex vertex = Find( hSession, drawing => drawing.PolyFaceMeshes, mesh_id ).Vertices[vertex_id];
			Place( vertex.X, vertex.Y, vertex.Z, out n, out e, out h );
		}

		public void PolyFaceMesh_GetFace( int hSession, long mesh_id, int face_id, out short v0, out short v1, out short v2, out short v3 )
		{
			Face face = Find( hSession, drawing => drawing.PolyFaceMeshes, mesh_id ).Faces[face_id];
			v0 = face.V0;
			v1 = face.V1;
			v2 = face.V2;
			v3 = face.V3;
		}

		public void Face3D_GetObjectIdCollection( int hSession, out IEnumerator array )
		{
			array = Handles( hSession, drawing => drawing.Faces3D );
		}

		public void Face3D_Get( int hSession, long face_id, out string name, out string layer_name, out int color )
		{
			Entity face = Find( hSession, drawing => drawing.Faces3D, face_id );
			name = face.Name;
			layer_name = face.LayerName;
			color = face.Color;
		}

		public void Face3D_GetVertex( int hSession, long face_id, short vertex_id, out double n, out double e, out double h )
		{
			Vertex vertex = Find( hSession, drawing => drawing.Faces3D, face_id ).Vertices[vertex_id];
			Place( vertex.X, vertex.Y, vertex.Z, out n, out e, out h );
		}

		public void Arc_GetObjectIdCollection( int hSession, out IEnumerator array )
		{
			array = Handles( hSession, drawing => drawing.Arcs );
		}

		public void Arc_Get( int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double start_angle, out double end_angle, out double radius, out int color, out int style, out int width )
		{
			Arc arc = Find( hSession, drawing => drawing.Arcs, id );
			name = arc.Name;
			layer_name = arc.LayerName;
			Place( arc.X, arc.Y, arc.Z, out center_n, out center_e, out center_h );
			start_angle = arc.StartAngle;
			end_angle = arc.EndAngle;
			radius = arc.Radius;
			color = arc.Color;
			style = arc.Style;
			width = arc.Width;
		}

		public void Circle_GetObjectIdCollection( int hSession, out IEnumerator array )
		{
			array = Handles( hSession, drawing => drawing.Circles );
		}

		public void Circle_Get( int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double radius, out int color, out int style, out int width )
		{
			Circle circle = Find( hSession, drawing => drawing.Circles, id );
			name = circle.Name;
			layer_name = circle.LayerName;
			Place( circle.X, circle.Y, circle.Z, out center_n, out center_e, out center_h );
			radius = circle.Radius;
			color = circle.Color;
			style = circle.Style;
			width = circle.Width;
		}

		public void Line_GetObjectIdCollection( int hSession, out IEnumerator array )
		{
			array = Handles( hSession, drawing => drawing.Lines );
		}

		public void Line_Get( int hSession, long id, out string name, out string layer_name, out double start_n, out double start_e, out double start_h, out double end_n, out double end_e, out double end_h, out int color, out int style, out int width )
		{
			Entity line = Find( hSession, drawing => drawing.Lines, id );
			name = line.Name;
			layer_name = line.LayerName;
			Place( line.Vertices[0].X, line.Vertices[0].Y, line.Vertices[0].Z, out start_n, out start_e, out start_h );
			Place( line.Vertices[1].X, line.Vertices[1].Y, line.Vertices[1].Z, out end_n, out end_e, out end_h );
			color = line.Color;
			style = line.Style;
			width = line.Width;
		}

		public void Surface_GetObjectIdCollection( int hSession, out IEnumerator array )
		{
			array = Handles( hSession, drawing => drawing.Surfaces );
		}

		public void Surface_Get( int hSession, long id, out string name, out string layer_name, out int vertex_count )
		{
			Entity surface = Find( hSession, drawing => drawing.Surfaces, id );
			name = surface.Name;
			layer_name = surface.LayerName;
			vertex_count = surface.Vertices.Count;
		}

		public void Surface_GetVertex( int hSession, long id, int vertex_id, out double n, out double e, out double h )
		{
			Vertex vertex = Find( hSession, drawing => drawing.Surfaces, id ).Vertices[vertex_id];
			Place( vertex.X, vertex.Y, vertex.Z, out n, out e, out h );
		}

		public TinSurfaceVertex[] Surface_GetVertices( int hSession, long id )
		{
			return Find( hSession, drawing => drawing.Surfaces, id ).Vertices.Select( vertex => new TinSurfaceVertex { n = vertex.Y, e = vertex.X, h = vertex.Z } ).ToArray();
		}

		public void Text_GetObjectIdCollection( int hSession, out IEnumerator array )
		{
			array = Handles( hSession, drawing => drawing.Texts );
		}

		public void Text_Get( int hSession, long id, out string text, out string layer_name, out double n, out double e, out double h, out double text_height, out double rotation_angle, out int insertion_style, out int color )
		{
			Text found = Find( hSession, drawing => drawing.Texts, id );
			text = found.Value;
			layer_name = found.LayerName;
			Place( found.X, found.Y, found.Z, out n, out e, out h );
			text_height = found.Height;
			rotation_angle = found.Rotation;
			insertion_style = found.InsertionStyle;
			color = found.Color;
		}
	}
}
