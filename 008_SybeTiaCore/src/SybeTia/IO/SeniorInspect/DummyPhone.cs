using System;
using SybeTia.Core;

namespace SybeTia.IO.SeniorInspect
{
	/// <summary>
	///  Dummy phone for testing.
	/// </summary>
	public class DummyPhone : IPhone
	{
		/// <summary>
		/// No hardware is involved; the only state is these two flags.
		/// </summary>
		private bool isConnected = false;

		/// <summary>
		/// Logs the stuff.
		/// </summary>
		/// <value>Delegate.</value>
		public AddLogEventHandler AddLog
		{ get; set; }

		public EventHandler HangedUp
		{ get; set; }

		public void RequestHangUp()
		{
			// Hanging up ends the call but keeps the connection. HangedUp gets null EventArgs, so
			// handlers must not read e.
			isCalling = false;
			if (HangedUp != null)
				HangedUp(this, null);
		}

		public string Device
		{ get { return "Dummy Phone"; } }

		/// <summary>
		/// Connect the specified resource.
		/// </summary>
		/// <param name="resource">Resource.</param>
		public bool Connect(string resource)
		{
			// Always succeeds; the resource is ignored.
			isConnected = true; return true;
		}

		/// <summary>
		/// Set by Dial, which always reports Answered without checking IsConnected. Cleared by
		/// RequestHangUp and Disconnect.
		/// </summary>
		private bool isCalling = false;

		/// <summary>
		/// Dial the specified phoneNumber.
		/// </summary>
		/// <param name="phoneNumber">Phone number.</param>
		/// <returns>The dial.</returns>
		public DialResult Dial(string phoneNumber)
		{ isCalling = true; return DialResult.Answered; }

		/// <summary>
		/// Disconnect this instance.
		/// </summary>
		public void Disconnect()
		{ isCalling = false;isConnected=false; }

		/// <summary>
		/// Gets a value indicating whether this instance is connected.
		/// </summary>
		/// <value><c>true</c> if this instance is connected; otherwise, <c>false</c>.</value>
		public bool IsConnected
		{ get { return isConnected; } }

		/// <summary>
		/// Gets a value indicating whether this instance is in a call.
		/// </summary>
		/// <value><c>true</c> if this instance is calling; otherwise, <c>false</c>.</value>
		public bool IsCalling
		{ get { return isCalling; } }

		/// <summary>
		/// Gets a value indicating whether this instance is voice.
		/// </summary>
		/// <value><c>true</c> if this instance is voice; otherwise, <c>false</c>.</value>
		public bool IsVoice
		{ get { return false; } }

		/// <summary>
		///  Gets or sets a value indicating whether this <see cref="DummyPhone" /> is recording.
		/// </summary>
		/// <value><c>true</c> if recording; otherwise, <c>false</c>.</value>
		public bool RecordsCalls
		{ get { return false; } set { } }

		/// <summary>
		/// Gets the last recording.
		/// </summary>
		/// <value>The last recording.</value>
		public byte[] GetLastRecording()
		{ return null; }
	}
}
