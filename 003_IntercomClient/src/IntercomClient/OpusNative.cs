/*
 * Declares Cdecl P/Invoke entry points into the native opus.dll for creating, using and destroying
 * Opus encoders and decoders and for setting or reading encoder options. A handle returned by a
 * create call is passed as st to the other calls and is released with the matching destroy call.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace IntercomClient
{
	internal class OpusNative
	{
		#region Encoders

		[DllImport("opus.dll", EntryPoint = "opus_encoder_create", CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr opus_encoder_create(int Fs, int channels, int application, out IntPtr error);

		[DllImport("opus.dll", EntryPoint = "opus_encoder_destroy", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void opus_encoder_destroy(IntPtr st);

		/// <summary>
		/// Encodes frame_size samples per channel from pcm into the unmanaged buffer at data,
		/// returning the byte count or a negative Opus error code.
		/// </summary>
		[DllImport("opus.dll", EntryPoint = "opus_encode", CallingConvention = CallingConvention.Cdecl)]
		internal static extern int opus_encode(IntPtr st, byte[] pcm, int frame_size, IntPtr data, int max_data_bytes);

		#endregion

		#region Decoders

		[DllImport("opus.dll", EntryPoint = "opus_decoder_create", CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr opus_decoder_create(int Fs, int channels, out IntPtr error);

		[DllImport("opus.dll", EntryPoint = "opus_decoder_destroy", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void opus_decoder_destroy(IntPtr st);

		[DllImport("opus.dll", EntryPoint = "opus_decode", CallingConvention = CallingConvention.Cdecl)]
		internal static extern int opus_decode(IntPtr st, byte[] data, int len, IntPtr pcm, int frame_size, int decode_fec);

		#endregion

		#region Controls

		[DllImport("opus.dll", EntryPoint = "opus_encoder_ctl", CallingConvention = CallingConvention.Cdecl)]
		internal static extern int opus_encoder_ctl(IntPtr st, EncoderControl request, int value);

		/// <summary>
		/// This overload targets the same native entry point, with the out value receiving results
		/// for get requests.
		/// </summary>
		[DllImport("opus.dll", EntryPoint = "opus_encoder_ctl", CallingConvention = CallingConvention.Cdecl)]
		internal static extern int opus_encoder_ctl(IntPtr st, EncoderControl request, out int value);

		#endregion
	}
}
