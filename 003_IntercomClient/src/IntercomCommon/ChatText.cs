/*
 * Serializable chat message holding its text and a ClientInfo that starts non-null.
 */
using System;

namespace IntercomCommon
{
	[Serializable]
	public class ChatText
	{
		public String MessageText;

		public ClientInfo ClientInfo = new ClientInfo();
	}
}
