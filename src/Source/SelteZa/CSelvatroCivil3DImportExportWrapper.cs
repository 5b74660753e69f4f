/*
 * Reads drawing content from a Civil 3D document through a plugin COM object. Each method maps to
 * one plugin call, and every call goes through Wrapper.WrapperMethodCall with the same ProgID,
 * passing the plugin method name as a string. Each object kind has a GetObjectIdCollection method
 * that returns an IEnumerator, and a Get method that takes a long id and returns that object's
 * fields. Kinds with sub-elements add GetPoint, GetVertex or GetFace calls that take an index.
 * Every method takes the int session handle from CSelvatroCivil3DSessionWrapper.Session_Open, and
 * results come back through the args array, which is copied into the C# out parameters by fixed
 * index.
 */
using System.Collections;
using System.Collections.Generic;
using SelvatroToCivil3DPlugin;

namespace PellaNex
{
	public static class CSelvatroCivil3DImportWrapper
	{
		/// <summary>
		/// Fetches one point's name, layer, n, e, h and color by its handle; the plugin fills slots
		/// 2 to 7 of args, which map to the out parameters in declaration order.
		/// </summary>
		public static void Point_Get( int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out int color )
        {
			// These starting values are boxed into args and stay there if the wrapper call fails
			// before the plugin writes them, so a caller then sees NaN coordinates, an empty name
			// and color -1.
			name = System.String.Empty;
			layer_name = System.String.Empty;
			n = System.Double.NaN;
			e = System.Double.NaN;
			h = System.Double.NaN;
			color = -1;

			// Element order must match the plugin method's parameter list, because InvokeMember
			// passes args positionally; each out slot holds a value of its exact parameter type,
			// since the unboxing casts below throw InvalidCastException on any other boxed type.
			object[] args = { hSession, handle, name, layer_name, n, e, h, color };

			// The return value is ignored; for out parameters, reflection copies the plugin's
			// results back into args after the call returns.
			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Point_Get", args );

			// Unboxing happens outside the wrapper's try block, so an exception here reaches the
			// caller instead of being traced.
			name = ( string )args[2];
			layer_name = ( string )args[3];
			n = ( double )args[4];
			e = ( double )args[5];
			h = ( double )args[6];
			color = ( int )args[7];
		}

		/// <summary>
		/// Gets an enumerator over the points the plugin reports for the session; array is null
		/// when the wrapper call fails.
		/// </summary>
		public static void Point_GetObjectIdCollection( int hSession, out IEnumerator array)
        {
			array = null;

			// Slot 1 starts as null and is only the placeholder that the plugin's out parameter
			// overwrites.
			object[] args = { hSession, array };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Point_GetObjectIdCollection", args );

			// Casting null to IEnumerator succeeds, so a failed call yields a null enumerator
			// instead of throwing, and callers must check it before iterating.
			array = ( IEnumerator )args[1];
		}

		/// <summary>
		/// Same slot layout as Point_Get, except that slot 7 carries raw_description as a string,
		/// so its default is String.Empty and there is no color output.
		/// </summary>
		public static void AeccPoint_Get( int hSession, long handle, out string name, out string layer_name, out double n, out double e, out double h, out string raw_description )
        {
			name = System.String.Empty;
			layer_name = System.String.Empty;
			n = System.Double.NaN;
			e = System.Double.NaN;
			h = System.Double.NaN;
			raw_description = System.String.Empty;

			object[] args = { hSession, handle, name, layer_name, n, e, h, raw_description };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "AeccPoint_Get", args );

			name = ( string )args[2];
			layer_name = ( string )args[3];
			n = ( double )args[4];
			e = ( double )args[5];
			h = ( double )args[6];
			raw_description = ( string )args[7];
		}

		/// <summary>
		/// Enumerator counterpart for AeccPoint_Get, with the same null-on-failure rule as
		/// Point_GetObjectIdCollection.
		/// </summary>
		public static void AeccPoint_GetObjectIdCollection( int hSession, out IEnumerator array )
        {
			array = null;

			object[] args = { hSession, array };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "AeccPoint_GetObjectIdCollection", args );

			array = ( IEnumerator )args[1];
		}

		/// <summary>
		/// Polyline enumerator, null when the wrapper call fails.
		/// </summary>
		public static void Polyline_GetObjectIdCollection( int hSession, out IEnumerator array)
        {
			array = null;

			object[] args = { hSession, array };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Polyline_GetObjectIdCollection", args );

			array = ( IEnumerator )args[1];
		}

		/// <summary>
		/// Returns a polyline's header; is3d is also an input of Polyline_GetPoint, which takes it
		/// alongside the point index.
		/// </summary>
		public static void Polyline_Get( int hSession, long handle, out string name, out string layer_name, out int color, out int style, out int width, out bool is3d, out bool is_closed, out int point_count )
        {
			name = System.String.Empty;
			layer_name = System.String.Empty;
			// Color defaults to -1, while style, width and point_count default to 0, so after a
			// failed call point_count stays 0.
			color = -1;
			style = 0;
			width = 0;
			is3d = false;
			is_closed = false;
			point_count = 0;

			// Ten slots: session and handle are inputs at 0 and 1, then the eight outputs sit at 2
			// through 9 in the order they are read back.
			object[] args = { hSession, handle, name, layer_name, color, style, width, is3d, is_closed, point_count };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Polyline_Get", args );

			name = ( string )args[2];
			layer_name = ( string )args[3];
			color = ( int )args[4];
			style = ( int )args[5];
			width = ( int )args[6];
			is3d = ( bool )args[7];
			is_closed = ( bool )args[8];
			point_count = ( int )args[9];
		}

		/// <summary>
		/// point_id and is3d are inputs placed in slots 2 and 3, so the four outputs start at index
		/// 4: n 4, e 5, h 6, bulge 7.
		/// </summary>
		public static void Polyline_GetPoint( int hSession, long handle, int point_id, bool is3d, out double n, out double e, out double h, out double bulge)
        {
			n = System.Double.NaN;
			e = System.Double.NaN;
			h = System.Double.NaN;
			// Bulge starts as NaN like the coordinates, so a failed call gives no usable value for
			// any of the four.
			bulge = System.Double.NaN;

			object[] args = { hSession, handle, point_id, is3d, n, e, h, bulge };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Polyline_GetPoint", args );

			n = ( double )args[4];
			e = ( double )args[5];
			h = ( double )args[6];
			bulge = ( double )args[7];
		}

		/// <summary>
		/// Layer enumerator, null on failure.
		/// </summary>
		public static void Layer_GetObjectIdCollection( int hSession, out IEnumerator array)
        {
			array = null;

			object[] args = { hSession, array };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Layer_GetObjectIdCollection", args );

			array = ( IEnumerator )args[1];
		}

		/// <summary>
		/// Reads a layer's display settings; unlike the entity getters it has no layer_name output,
		/// so name sits at slot 2 and color at slot 3.
		/// </summary>
		public static void Layer_Get( int hSession, long layer_id, out string name, out int color, out int line_style, out int line_width, out int point_symbol, out int area_fill_style, out int area_transparency, out bool is_hidden )
        {
			name = System.String.Empty;
			color = -1;
			line_style = 0;
			line_width = 0;
			point_symbol = 0;
			area_fill_style = 0;
			area_transparency = 0;
			is_hidden = false;

			object[] args = { hSession, layer_id, name, color, line_style, line_width, point_symbol, area_fill_style, area_transparency, is_hidden };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Layer_Get", args );

			name = ( string )args[2];
			color = ( int )args[3];
			line_style = ( int )args[4];
			line_width = ( int )args[5];
			point_symbol = ( int )args[6];
			area_fill_style = ( int )args[7];
			area_transparency = ( int )args[8];
			is_hidden = ( bool )args[9];
		}

		/// <summary>
		/// Enumerator of polyface meshes, null on failure.
		/// </summary>
		public static void PolyFaceMesh_GetObjectIdCollection( int hSession, out IEnumerator array)
        {
			array = null;

			object[] args = { hSession, array };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "PolyFaceMesh_GetObjectIdCollection", args );

			array = ( IEnumerator )args[1];
		}

		/// <summary>
		/// Returns a mesh's name, layer, vertex_count, face_count and color; both counts stay 0
		/// after a failed call.
		/// </summary>
		public static void PolyFaceMesh_Get( int hSession, long mesh_id, out string name, out string layer_name, out int vertex_count, out int face_count, out int color)
        {
			name = System.String.Empty;
			layer_name = System.String.Empty;
			vertex_count = 0;
			face_count = 0;
			color = -1;

			object[] args = {hSession, mesh_id, name, layer_name, vertex_count, face_count, color };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "PolyFaceMesh_Get", args );

			name = ( string )args[2];
			layer_name = ( string )args[3];
			vertex_count = ( int )args[4];
			face_count = ( int )args[5];
			color = ( int )args[6];
		}

		/// <summary>
		/// vertex_id takes slot 2, so n, e and h come back at slots 3, 4 and 5.
		/// </summary>
		public static void PolyFaceMesh_GetVertex( int hSession, long mesh_id, int vertex_id, out double n, out double e, out double h)
        {
			n = System.Double.NaN;
			e = System.Double.NaN;
			h = System.Double.NaN;

			object[] args = { hSession, mesh_id, vertex_id, n, e, h };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "PolyFaceMesh_GetVertex", args );

			n = ( double )args[3];
			e = ( double )args[4];
			h = ( double )args[5];
		}

		/// <summary>
		/// All four outputs are short, so each starts as a boxed short -1; the (short) unboxing
		/// casts need exactly that type, and a boxed int in these slots would throw
		/// InvalidCastException.
		/// </summary>
		public static void PolyFaceMesh_GetFace( int hSession, long mesh_id, int face_id, out short v0, out short v1, out short v2, out short v3)
        {
			v0 = -1;
			v1 = -1;
			v2 = -1;
			v3 = -1;

			object[] args = { hSession, mesh_id, face_id, v0, v1, v2, v3 };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "PolyFaceMesh_GetFace", args );

			v0 = ( short )args[3];
			v1 = ( short )args[4];
			v2 = ( short )args[5];
			v3 = ( short )args[6];
		}

		/// <summary>
		/// Enumerator of 3D faces, null on failure.
		/// </summary>
		public static void Face3D_GetObjectIdCollection( int hSession, out IEnumerator array)
        {
			array = null;

			object[] args = { hSession, array };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Face3D_GetObjectIdCollection", args );

			array = ( IEnumerator )args[1];
		}

		/// <summary>
		/// Header for a 3D face: only name, layer and color, with color at slot 4.
		/// </summary>
		public static void Face3D_Get( int hSession, long face_id, out string name, out string layer_name, out int color)
        {
			name = System.String.Empty;
			layer_name = System.String.Empty;
			color = -1;

			object[] args = {hSession, face_id, name, layer_name, color};

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Face3D_Get", args );

			name = ( string )args[2];
			layer_name = ( string )args[3];
			color = ( int )args[4];
		}

		/// <summary>
		/// vertex_id is a short here, unlike the int index of PolyFaceMesh_GetVertex and
		/// Surface_GetVertex, and it is boxed as short in slot 2.
		/// </summary>
		public static void Face3D_GetVertex( int hSession, long face_id, short vertex_id, out double n, out double e, out double h)
        {
			n = System.Double.NaN;
			e = System.Double.NaN;
			h = System.Double.NaN;

			object[] args = { hSession, face_id, vertex_id, n, e, h };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Face3D_GetVertex", args );

			n = ( double )args[3];
			e = ( double )args[4];
			h = ( double )args[5];
		}

		/// <summary>
		/// Arc enumerator, null on failure.
		/// </summary>
		public static void Arc_GetObjectIdCollection( int hSession, out IEnumerator array)
        {
			array = null;

			object[] args = { hSession, array };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Arc_GetObjectIdCollection", args );

			array = ( IEnumerator )args[1];
		}

		/// <summary>
		/// Thirteen slots: center n, e, h at 4 to 6, start_angle at 7, end_angle at 8, radius at 9,
		/// then color, style and width at 10 to 12.
		/// </summary>
		public static void Arc_Get( int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double start_angle, out double end_angle, out double radius, out int color, out int style, out int width )
        {
			name = System.String.Empty;
			layer_name = System.String.Empty;
			center_n = System.Double.NaN;
			center_e = System.Double.NaN;
			center_h = System.Double.NaN;
			start_angle = System.Double.NaN;
			end_angle = System.Double.NaN;
			radius = System.Double.NaN;
			// Unlike Point_Get and Layer_Get, color here defaults to 0, so a failed call reports 0
			// instead of -1.
			color = 0;
			style = 0;
			width = 0;

			object[] args = { hSession, id, name, layer_name, center_n, center_e, center_h, start_angle, end_angle, radius, color, style, width };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Arc_Get", args );

			name = ( string )args[2];
			layer_name = ( string )args[3];
			center_n = ( double )args[4];
			center_e = ( double )args[5];
			center_h = ( double )args[6];
			start_angle = ( double )args[7];
			end_angle = ( double )args[8];
			radius = ( double )args[9];
			color = ( int )args[10];
			style = ( int )args[11];
			width = ( int )args[12];
		}

		/// <summary>
		/// Circle enumerator, null on failure.
		/// </summary>
		public static void Circle_GetObjectIdCollection( int hSession, out IEnumerator array )
        {
			array = null;

			object[] args = { hSession, array };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Circle_GetObjectIdCollection", args );

			array = ( IEnumerator )args[1];
		}

		/// <summary>
		/// Uses Arc_Get's layout without the two angles, which moves radius to slot 7 and color,
		/// style and width to slots 8 through 10.
		/// </summary>
		public static void Circle_Get(int hSession, long id, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double radius, out int color, out int style, out int width )
        {
			name = System.String.Empty;
			layer_name = System.String.Empty;
			center_n = System.Double.NaN;
			center_e = System.Double.NaN;
			center_h = System.Double.NaN;
			radius = System.Double.NaN;
			color = 0;
			style = 0;
			width = 0;

			object[] args = { hSession, id, name, layer_name, center_n, center_e, center_h, radius, color, style, width };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Circle_Get", args );

			name = ( string )args[2];
			layer_name = ( string )args[3];
			center_n = ( double )args[4];
			center_e = ( double )args[5];
			center_h = ( double )args[6];
			radius = ( double )args[7];
			color = ( int )args[8];
			style = ( int )args[9];
			width = ( int )args[10];
		}

		/// <summary>
		/// Line enumerator, null on failure.
		/// </summary>
		public static void Line_GetObjectIdCollection( int hSession, out IEnumerator array )
        {
			array = null;

			object[] args = { hSession, array };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Line_GetObjectIdCollection", args );

			array = ( IEnumerator )args[1];
		}

		/// <summary>
		/// The start point fills slots 4 to 6 and the end point slots 7 to 9, both as n, e, h,
		/// which leaves color, style and width at 10 to 12 as in Arc_Get.
		/// </summary>
		public static void Line_Get(int hSession, long id, out string name, out string layer_name, out double start_n, out double start_e, out double start_h, out double end_n, out double end_e, out double end_h, out int color, out int style, out int width)
        {
			name = System.String.Empty;
			layer_name = System.String.Empty;
			start_n = System.Double.NaN;
			start_e = System.Double.NaN;
			start_h = System.Double.NaN;
			end_n = System.Double.NaN;
			end_e = System.Double.NaN;
			end_h = System.Double.NaN;
			color = 0;
			style = 0;
			width = 0;

			object[] args = { hSession, id, name, layer_name, start_n, start_e, start_h, end_n, end_e, end_h, color, style, width };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Line_Get", args );

			name = ( string )args[2];
			layer_name = ( string )args[3];
			start_n = ( double )args[4];
			start_e = ( double )args[5];
			start_h = ( double )args[6];
			end_n = ( double )args[7];
			end_e = ( double )args[8];
			end_h = ( double )args[9];
			color = ( int )args[10];
			style = ( int )args[11];
			width = ( int )args[12];
		}

		/// <summary>
		/// Surface enumerator, null on failure.
		/// </summary>
		public static void Surface_GetObjectIdCollection( int hSession, out IEnumerator array)
        {
			array = null;

			object[] args = { hSession, array };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Surface_GetObjectIdCollection", args );

			array = ( IEnumerator )args[1];
		}

		/// <summary>
		/// Surface header; vertex_count at slot 4 stays 0 when the call fails.
		/// </summary>
		public static void Surface_Get( int hSession, long id, out string name, out string layer_name, out int vertex_count)
        {
			name = System.String.Empty;
			layer_name = System.String.Empty;
			vertex_count = 0;

			object[] args = { hSession, id, name, layer_name, vertex_count };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Surface_Get", args );

			name = ( string )args[2];
			layer_name = ( string )args[3];
			vertex_count = ( int )args[4];
		}

		/// <summary>
		/// Fetches one vertex per call, with outputs at slots 3 to 5 after the vertex_id input.
		/// </summary>
		public static void Surface_GetVertex( int hSession, long id, int vertex_id, out double n, out double e, out double h)
        {
			n = System.Double.NaN;
			e = System.Double.NaN;
			h = System.Double.NaN;

			object[] args = { hSession, id, vertex_id, n, e, h };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Surface_GetVertex", args );

			n = ( double )args[3];
			e = ( double )args[4];
			h = ( double )args[5];
		}

		/// <summary>
		/// Fetches all vertices in one call. There are no out parameters, so the result is the
		/// value InvokeMember returns, and a failed call returns null, which the array cast passes
		/// through.
		/// </summary>
		public static TinSurfaceVertex[] Surface_GetVertices( int hSession, long id)
        {
			object[] args = {hSession, id};

			return ( TinSurfaceVertex [] )Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Surface_GetVertices", args );
		}

		/// <summary>
		/// Text enumerator, null on failure.
		/// </summary>
		public static void Text_GetObjectIdCollection( int hSession, out IEnumerator array)
        {
			array = null;

			object[] args = { hSession, array };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Text_GetObjectIdCollection", args );

			array = ( IEnumerator )args[1];
		}

		/// <summary>
		/// Slot 2 holds the text string itself rather than a name; n, e, h sit at 4 to 6, then
		/// text_height at 7, rotation_angle at 8, insertion_style at 9 and color at 10.
		/// </summary>
		public static void Text_Get( int hSession, long id, out string text, out string layer_name, out double n, out double e, out double h, out double text_height, out double rotation_angle, out int insertion_style, out int color)
        {
			text = System.String.Empty;
			layer_name = System.String.Empty;
			n = System.Double.NaN;
			e = System.Double.NaN;
			h = System.Double.NaN;
			text_height = System.Double.NaN;
			rotation_angle = System.Double.NaN;
			insertion_style = 0;
			// Color starts at -1 and insertion_style at 0, and these are the values returned when
			// the wrapper call fails.
			color = -1;

			object[] args = { hSession, id, text, layer_name, n, e, h, text_height, rotation_angle, insertion_style, color };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DImportExportPlugin>( "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3DImportExportPluginImpl2020", "Text_Get", args );

			text = ( string )args[2];
			layer_name = ( string )args[3];
			n = ( double )args[4];
			e = ( double )args[5];
			h = ( double )args[6];
			text_height = ( double )args[7];
			rotation_angle = ( double )args[8];
			insertion_style = ( int )args[9];
			color = ( int )args[10];
		}
	}
}
