// Stand-in for the Selvatro plugin's session class inside Civil 3D: sessions on drawings, their
// document lock and their transaction, kept in one table that every stand-in plugin object shares.
using System.Collections.Generic;
using SelvatroToCivil3DPlugin;

namespace SelvatroToCivil3DPlugin2020
{
	public class Session
	{
		public Drawing Drawing;
		public bool IsLocked;
		public bool InTransaction;

		public static Session Of( int hSession )
		{
			Session session;
			if( !CSelvatroToCivil3DConnectSessionImpl2020.Sessions.TryGetValue( hSession, out session ) )
			{
				throw new KeyNotFoundException( "no open session " + hSession );
			}
			return session;
		}
	}

	public class CSelvatroToCivil3DConnectSessionImpl2020 : ISelvatroToCivil3DConnectSession
	{
		public static readonly Dictionary<int, Session> Sessions = new Dictionary<int, Session>();
		private static int last_session = 0;

		public int OpenSession( string documentName )
		{
			Drawing drawing = Drawing.Load( documentName );
			Sessions[++last_session] = new Session { Drawing = drawing };
			return last_session;
		}

		public void CloseSession( int hSession )
		{
			Session.Of( hSession );
			Sessions.Remove( hSession );
		}

		public void OpenDocumentLock( int hSession )
		{
			Session.Of( hSession ).IsLocked = true;
		}

		public void CloseDocumentLock( int hSession )
		{
			Session.Of( hSession ).IsLocked = false;
		}

		public void OpenTransaction( int hSession )
		{
			Session.Of( hSession ).InTransaction = true;
		}

		public void CloseTransaction( int hSession )
		{
			Session.Of( hSession ).InTransaction = false;
		}
	}
}
