/*
 * Calls a plugin method by name through AutoCAD COM, logging failures and returning null.
 */
using System;
using System.Reflection;
using SelvatroToCivil3DPlugin;
using SelvatroCivil3DUtils;

namespace PellaNex
{
    static public class Wrapper
	{
		static public object WrapperMethodCall<PluginInterface>( string prog_id, string method_name, object[] args ) where PluginInterface : class
		{
			try
			{
				Autodesk.AutoCAD.Interop.AcadApplication civil3d_app = Services.GetAcadInstance();
				if( civil3d_app != null )
				{
					// GetInterfaceObject loads the COM object registered under prog_id into the
					// running AutoCAD application.
					object plugin_object = civil3d_app.GetInterfaceObject( prog_id );
					if( plugin_object != null )
					{
						PluginInterface civil3d_plugin = ( PluginInterface )plugin_object;
						return civil3d_plugin.GetType().InvokeMember( method_name, BindingFlags.InvokeMethod, null, civil3d_plugin, args );
					}
				}
			}
			catch (Exception e)
			{
				Trace.Message( method_name + " failed: " + e.Message );
			}
			return null;
		}

        public static T Cast<T>(object value)
        {
            // Returns default(T), such as 0 for int, when value is null or of another type.
            return (value is T) ? (T)value : default(T);
        }
	}
}
