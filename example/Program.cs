/*
 * Opens a session on the drawing path given as the first argument, then takes its document lock
 * and a transaction. It prints the two unit settings and walks the handle collections of layers,
 * points, COGO points and polylines, fetching each object by its handle and each polyline vertex
 * by its index. Everything is closed again in reverse order. The exit code is 1 when the session
 * can't be opened and 0 otherwise.
 */
using System;
using System.Collections;
using PellaNex;

// Prints the units, layers, points, COGO points and polylines of the drawing named on the command line.
public static class Program
{
	public static int Main( string[] args )
	{
		string drawing = args.Length > 0 ? args[0] : System.String.Empty;
		int session = CSelvatroCivil3DSessionWrapper.Session_Open( drawing );
		// A handle of 0 means the open failed; the session tests expect exactly that for a drawing
		// that doesn't exist.
		if( session == 0 )
		{
			Console.WriteLine( "Can't open a session on \"" + drawing + "\"." );
			return 1;
		}
		CSelvatroCivil3DSessionWrapper.Session_OpenDocumentLock( session );
		// Opened before any import call: the import tests expect the collection calls to give null
		// when no transaction is open.
		CSelvatroCivil3DSessionWrapper.Session_OpenTransaction( session );

		CSelvatroCivil3DSettingsWrapper.Settings_GetDistanceUnits( session, out int distance_units );
		CSelvatroCivil3DSettingsWrapper.Settings_GetAngleUnits( session, out int angle_units );
		Console.WriteLine( $"Distance units {distance_units}, angle units {angle_units}" );

		CSelvatroCivil3DImportWrapper.Layer_GetObjectIdCollection( session, out IEnumerator layers );
		while( layers.MoveNext() )
		{
			// Each collection yields boxed long handles, which must be unboxed as long. The five
			// discarded values are the line style, line width, point symbol, area fill style and
			// area transparency.
			CSelvatroCivil3DImportWrapper.Layer_Get( session, ( long )layers.Current, out string name, out int color, out _, out _, out _, out _, out _, out bool is_hidden );
			Console.WriteLine( $"Layer {name}: color {color}{( is_hidden ? ", hidden" : System.String.Empty )}" );
		}

		CSelvatroCivil3DImportWrapper.Point_GetObjectIdCollection( session, out IEnumerator points );
		while( points.MoveNext() )
		{
			CSelvatroCivil3DImportWrapper.Point_Get( session, ( long )points.Current, out string name, out string layer_name, out double n, out double e, out double h, out int color );
			Console.WriteLine( $"Point {name} on {layer_name}: n {n}, e {e}, h {h}, color {color}" );
		}

		CSelvatroCivil3DImportWrapper.AeccPoint_GetObjectIdCollection( session, out IEnumerator cogo_points );
		while( cogo_points.MoveNext() )
		{
			CSelvatroCivil3DImportWrapper.AeccPoint_Get( session, ( long )cogo_points.Current, out string name, out string layer_name, out double n, out double e, out double h, out string raw_description );
			Console.WriteLine( $"COGO point {name} on {layer_name}: n {n}, e {e}, h {h}, {raw_description}" );
		}

		CSelvatroCivil3DImportWrapper.Polyline_GetObjectIdCollection( session, out IEnumerator polylines );
		while( polylines.MoveNext() )
		{
			// Kept because the same handle goes to Polyline_Get and then to every
			// Polyline_GetPoint call.
			long handle = ( long )polylines.Current;
			CSelvatroCivil3DImportWrapper.Polyline_Get( session, handle, out string name, out string layer_name, out int color, out _, out _, out bool is3d, out bool is_closed, out int point_count );
			Console.WriteLine( $"Polyline {name} on {layer_name}: color {color}, {( is3d ? "3D" : "2D" )}, {( is_closed ? "closed" : "open" )}, {point_count} vertices" );
			for( int point_id = 0; point_id < point_count; point_id++ )
			{
				// The is3d flag read from Polyline_Get is handed back for each vertex; with a
				// vertex count of 0 this loop prints nothing.
				CSelvatroCivil3DImportWrapper.Polyline_GetPoint( session, handle, point_id, is3d, out double n, out double e, out double h, out double bulge );
				Console.WriteLine( $"  n {n}, e {e}, h {h}, bulge {bulge}" );
			}
		}

		// Closed in the reverse order of opening: the transaction, then the document lock, then
		// the session.
		CSelvatroCivil3DSessionWrapper.Session_CloseTransaction( session );
		CSelvatroCivil3DSessionWrapper.Session_CloseDocumentLock( session );
		CSelvatroCivil3DSessionWrapper.Session_Close( session );
		return 0;
	}
}
