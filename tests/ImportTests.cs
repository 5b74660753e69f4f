/*
 * Checks the import calls against the entities of site.xml, with one test per kind of entity and
 * two failure cases. xUnit builds a new ImportTests for every test, so the field initializer opens
 * a fresh session, the constructor opens its transaction, and Dispose closes the session
 * afterwards. Each entity test drains the handle collection through Handles and compares the
 * handles in order. It then reads one object by its handle and compares all of that object's
 * fields at once as a tuple. No document lock is taken, since these tests only read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PellaNex;
using SelvatroToCivil3DPlugin;
using Xunit;

public class ImportTests : IDisposable
{
	/// <summary>
	/// Runs before the constructor body, so the transaction below is opened on this handle.
	/// </summary>
	private readonly int session = CSelvatroCivil3DSessionWrapper.Session_Open( Site.File );

	public ImportTests()
	{
		CSelvatroCivil3DSessionWrapper.Session_OpenTransaction( session );
	}

	/// <summary>
	/// xUnit calls Dispose after each test because the class is IDisposable. It closes the session
	/// even where a test has already closed the transaction itself.
	/// </summary>
	public void Dispose()
	{
		CSelvatroCivil3DSessionWrapper.Session_Close( session );
	}

	/// <summary>
	/// Unboxes each element as long, so an enumerator of any other element type throws
	/// InvalidCastException. The array keeps the enumeration order, which the Assert.Equal calls
	/// check along with the values. An empty collection gives an empty array.
	/// </summary>
	private static long[] Handles( IEnumerator array )
	{
		List<long> handles = new List<long>();
		while( array.MoveNext() )
		{
			handles.Add( ( long )array.Current );
		}
		return handles.ToArray();
	}

	[Fact]
	public void Points()
	{
		CSelvatroCivil3DImportWrapper.Point_GetObjectIdCollection( session, out IEnumerator array );
		Assert.Equal( new long[] { 100, 101 }, Handles( array ) );
		CSelvatroCivil3DImportWrapper.Point_Get( session, 100, out string name, out string layer_name, out double n, out double e, out double h, out int color );
		// Assert.Equal on value tuples compares them element by element, so every double has to
		// match exactly, with no tolerance.
		Assert.Equal( ( "P1", "Survey", 4200200.25, 500100.5, 101.5, 1 ), ( name, layer_name, n, e, h, color ) );
	}

	[Fact]
	public void Cogo_points()
	{
		CSelvatroCivil3DImportWrapper.AeccPoint_GetObjectIdCollection( session, out IEnumerator array );
		Assert.Equal( new long[] { 110, 111 }, Handles( array ) );
		CSelvatroCivil3DImportWrapper.AeccPoint_Get( session, 111, out string name, out string layer_name, out double n, out double e, out double h, out string raw_description );
		Assert.Equal( ( "2", "Survey", 4200240.0, 500130.0, 98.6, "MH" ), ( name, layer_name, n, e, h, raw_description ) );
	}

	[Fact]
	public void Polylines_and_their_vertices()
	{
		CSelvatroCivil3DImportWrapper.Polyline_GetObjectIdCollection( session, out IEnumerator array );
		Assert.Equal( new long[] { 120, 121 }, Handles( array ) );
		CSelvatroCivil3DImportWrapper.Polyline_Get( session, 120, out string name, out string layer_name, out int color, out int style, out int width, out bool is3d, out bool is_closed, out int point_count );
		Assert.Equal( ( "Boundary", "Survey", 2, 1, 0, false, true, 4 ), ( name, layer_name, color, style, width, is3d, is_closed, point_count ) );
		// Index 1 is the polyline's second vertex. The is3d value just read back, false here, is
		// passed on.
		CSelvatroCivil3DImportWrapper.Polyline_GetPoint( session, 120, 1, is3d, out double n, out double e, out double h, out double bulge );
		Assert.Equal( ( 4200000.0, 500200.0, 100.0, 0.5 ), ( n, e, h, bulge ) );
	}

	[Fact]
	public void Layers()
	{
		CSelvatroCivil3DImportWrapper.Layer_GetObjectIdCollection( session, out IEnumerator array );
		Assert.Equal( new long[] { 16, 17, 18 }, Handles( array ) );
		// Handle 17 is the middle one of the three layers listed above.
		CSelvatroCivil3DImportWrapper.Layer_Get( session, 17, out string name, out int color, out int line_style, out int line_width, out int point_symbol, out int area_fill_style, out int area_transparency, out bool is_hidden );
		Assert.Equal( ( "Survey", 1, 2, 25, 3, 1, 40, false ), ( name, color, line_style, line_width, point_symbol, area_fill_style, area_transparency, is_hidden ) );
	}

	[Fact]
	public void Polyface_meshes_with_their_vertices_and_faces()
	{
		CSelvatroCivil3DImportWrapper.PolyFaceMesh_GetObjectIdCollection( session, out IEnumerator array );
		Assert.Equal( new long[] { 130, 131 }, Handles( array ) );
		CSelvatroCivil3DImportWrapper.PolyFaceMesh_Get( session, 130, out string name, out string layer_name, out int vertex_count, out int face_count, out int color );
		Assert.Equal( ( "Roof", "0", 5, 2, 4 ), ( name, layer_name, vertex_count, face_count, color ) );
		CSelvatroCivil3DImportWrapper.PolyFaceMesh_GetVertex( session, 130, 2, out double n, out double e, out double h );
		Assert.Equal( ( 4200070.0, 500070.0, 108.0 ), ( n, e, h ) );
		// Face 1 is the second face. The casts make the expected tuple hold shorts, the type of v0
		// to v3.
		CSelvatroCivil3DImportWrapper.PolyFaceMesh_GetFace( session, 130, 1, out short v0, out short v1, out short v2, out short v3 );
		Assert.Equal( ( ( short )3, ( short )2, ( short )4, ( short )4 ), ( v0, v1, v2, v3 ) );
	}

	[Fact]
	public void Faces_3d_with_their_vertices()
	{
		CSelvatroCivil3DImportWrapper.Face3D_GetObjectIdCollection( session, out IEnumerator array );
		Assert.Equal( new long[] { 140, 141 }, Handles( array ) );
		CSelvatroCivil3DImportWrapper.Face3D_Get( session, 140, out string name, out string layer_name, out int color );
		Assert.Equal( ( "Slab", "0", 9 ), ( name, layer_name, color ) );
		// Here the vertex index is a short, unlike the int index of the mesh and surface vertex
		// calls; 3 is the fourth vertex.
		CSelvatroCivil3DImportWrapper.Face3D_GetVertex( session, 140, 3, out double n, out double e, out double h );
		Assert.Equal( ( 4200024.0, 500010.0, 100.4 ), ( n, e, h ) );
	}

	[Fact]
	public void Arcs()
	{
		CSelvatroCivil3DImportWrapper.Arc_GetObjectIdCollection( session, out IEnumerator array );
		Assert.Equal( new long[] { 150, 151 }, Handles( array ) );
		CSelvatroCivil3DImportWrapper.Arc_Get( session, 150, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double start_angle, out double end_angle, out double radius, out int color, out int style, out int width );
		// The angles are compared exactly against 0 and Math.PI / 2, so they must come back as
		// exactly those doubles.
		Assert.Equal( ( "Curb", "Survey", 4200140.0, 500040.0, 100.0, 0.0, Math.PI / 2, 12.5, 2, 1, 1 ), ( name, layer_name, center_n, center_e, center_h, start_angle, end_angle, radius, color, style, width ) );
	}

	[Fact]
	public void Circles()
	{
		CSelvatroCivil3DImportWrapper.Circle_GetObjectIdCollection( session, out IEnumerator array );
		Assert.Equal( new long[] { 160, 161 }, Handles( array ) );
		CSelvatroCivil3DImportWrapper.Circle_Get( session, 160, out string name, out string layer_name, out double center_n, out double center_e, out double center_h, out double radius, out int color, out int style, out int width );
		Assert.Equal( ( "Well", "Survey", 4200110.0, 500090.0, 100.5, 1.2, 5, 2, 1 ), ( name, layer_name, center_n, center_e, center_h, radius, color, style, width ) );
	}

	[Fact]
	public void Lines()
	{
		CSelvatroCivil3DImportWrapper.Line_GetObjectIdCollection( session, out IEnumerator array );
		Assert.Equal( new long[] { 170, 171 }, Handles( array ) );
		CSelvatroCivil3DImportWrapper.Line_Get( session, 170, out string name, out string layer_name, out double start_n, out double start_e, out double start_h, out double end_n, out double end_e, out double end_h, out int color, out int style, out int width );
		Assert.Equal( ( "Fence", "Survey", 4200002.0, 500001.0, 100.3, 4200052.0, 500101.0, 100.9, 8, 3, 2 ), ( name, layer_name, start_n, start_e, start_h, end_n, end_e, end_h, color, style, width ) );
	}

	[Fact]
	public void Tin_surfaces_with_their_vertices()
	{
		CSelvatroCivil3DImportWrapper.Surface_GetObjectIdCollection( session, out IEnumerator array );
		Assert.Equal( new long[] { 180, 181 }, Handles( array ) );
		CSelvatroCivil3DImportWrapper.Surface_Get( session, 180, out string name, out string layer_name, out int vertex_count );
		Assert.Equal( ( "Ground", "Survey", 4 ), ( name, layer_name, vertex_count ) );
		CSelvatroCivil3DImportWrapper.Surface_GetVertex( session, 180, 3, out double n, out double e, out double h );
		Assert.Equal( ( 4200300.0, 500000.0, 102.25 ), ( n, e, h ) );
		// Surface_GetVertices returns the whole vertex array of surface 181 in one call.
		// Projecting it to (n, e, h) tuples lets Assert.Equal compare the two sequences in order.
		TinSurfaceVertex[] vertices = CSelvatroCivil3DImportWrapper.Surface_GetVertices( session, 181 );
		Assert.Equal( new[] { ( 4200050.0, 500050.0, 100.0 ), ( 4200050.0, 500150.0, 100.0 ), ( 4200150.0, 500100.0, 100.5 ) }, vertices.Select( vertex => ( vertex.n, vertex.e, vertex.h ) ) );
	}

	[Fact]
	public void Texts()
	{
		CSelvatroCivil3DImportWrapper.Text_GetObjectIdCollection( session, out IEnumerator array );
		Assert.Equal( new long[] { 190, 191 }, Handles( array ) );
		CSelvatroCivil3DImportWrapper.Text_Get( session, 190, out string text, out string layer_name, out double n, out double e, out double h, out double text_height, out double rotation_angle, out int insertion_style, out int color );
		Assert.Equal( ( "Pump house", "Survey", 4200205.0, 500105.0, 101.5, 2.5, Math.PI / 4, 1, 7 ), ( text, layer_name, n, e, h, text_height, rotation_angle, insertion_style, color ) );
	}

	[Fact]
	public void Reading_needs_an_open_transaction()
	{
		// Closes the transaction that the constructor opened. The test then expects the collection
		// call to give null rather than throw.
		CSelvatroCivil3DSessionWrapper.Session_CloseTransaction( session );
		CSelvatroCivil3DImportWrapper.Point_GetObjectIdCollection( session, out IEnumerator array );
		Assert.Null( array );
	}

	[Fact]
	public void An_unknown_handle_leaves_the_defaults()
	{
		// Handle 999 matches no polyline, so the expected result is empty strings, a color of -1
		// and a vertex count of 0; the other four values are discarded.
		CSelvatroCivil3DImportWrapper.Polyline_Get( session, 999, out string name, out string layer_name, out int color, out _, out _, out _, out _, out int point_count );
		Assert.Equal( ( System.String.Empty, System.String.Empty, -1, 0 ), ( name, layer_name, color, point_count ) );
		// For an unknown surface, the whole-array call is expected to give null rather than an
		// empty array.
		Assert.Null( CSelvatroCivil3DImportWrapper.Surface_GetVertices( session, 999 ) );
	}
}
