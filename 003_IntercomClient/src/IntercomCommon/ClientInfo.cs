/*
 * An empty type marked Serializable that carries no data.
 */
using System;

namespace IntercomCommon
{
	[Serializable]
	public class ClientInfo
	{
	}
}
