/*
 * Opens and closes a plugin session, its document lock and its transaction through one COM object
 * class, forwarding the int session handle to each call. Nothing here tracks which of these are
 * open, so pairing each open with its close is up to callers.
 */
using SelvatroToCivil3DPlugin;

namespace PellaNex
{
	public static class CSelvatroCivil3DSessionWrapper
    {
		/// <summary>
		/// Shared by every method here, so all session calls go to the same plugin object class.
		/// </summary>
		private const string ProgID = "SelvatroToCivil3DPlugin2020.CSelvatroToCivil3dConnectSessionImpl2020";

		public static int Session_Open( string documentName)
        {
			object[] args = { documentName };

			// Cast<int> turns the null returned by a failed wrapper call into 0.
			return Wrapper.Cast<int>( Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>( ProgID, "OpenSession", args ));
		}

		public static void Session_Close( int hSession)
        {
			object[] args = { hSession };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>( ProgID, "CloseSession", args );
		}

		public static void Session_OpenDocumentLock( int hSession)
        {
			object[] args = { hSession };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>( ProgID, "OpenDocumentLock", args );
		}

		public static void Session_CloseDocumentLock( int hSession)
		{
			object[] args = { hSession };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>( ProgID, "CloseDocumentLock", args );
		}

		public static void Session_OpenTransaction( int hSession)
		{
			object[] args = { hSession };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>( ProgID, "OpenTransaction", args );
		}

		public static void Session_CloseTransaction( int hSession)
		{
			object[] args = { hSession };

			Wrapper.WrapperMethodCall<ISelvatroToCivil3DConnectSession>( ProgID, "CloseTransaction", args );
		}
	}
}
