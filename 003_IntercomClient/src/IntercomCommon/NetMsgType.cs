/*
 * Network message kinds as integers, numbered from zero, plus a distant unknown value.
 */
namespace IntercomCommon
{
	public enum NetMsgType : int
	{
		StreamAudioSpeex,
		SignOff,
		AreYouThere,
		I_Am_Here,
		TextChat,
		ListenStart,
		ListenEnd,
		StreamOpusAudioWithSenderId,
		UnknownMsgType = 999999
	}
}
