// Stand-in for SendFileTo.MAPI, the Windows Simple MAPI wrapper that hands a mail to the desktop mail client.
// There is no MAPI mail client here: every send answers MAPI_E_LOGIN_FAILURE (3), as MAPI does with no client installed.
using System.Collections.Generic;

namespace SendFileTo
{
	public class MAPI
	{
		public const int MAPI_E_LOGIN_FAILURE = 3;
		private readonly List<string> _anexos = new List<string>();
		private readonly List<string> _destinatarios = new List<string>();

		public void AddAttachment(string strAttachmentFileName) { _anexos.Add(strAttachmentFileName); }
		public void AddRecipientTo(string email) { _destinatarios.Add(email); }
		public int SendMailDirect(string strSubject, string strBody) { return MAPI_E_LOGIN_FAILURE; }
		public int SendMailPopup(string strSubject, string strBody) { return MAPI_E_LOGIN_FAILURE; }
	}
}
