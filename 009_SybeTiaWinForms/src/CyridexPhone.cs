using System;
using System.Windows.Forms;

using SybeTia.Core;

namespace SybeTia.WinForms
{
    /// <summary>
    /// Cyridex phone object is a simple phone driver for manual calling
    /// this for ap plications that must use a calling device, but
    /// wish to allow a manual phone line call.
    /// </summary>
    public class CyridexPhone : IPhone
    {
        /// <summary>
        /// These flags only record what the operator reported, since no device is driven.
        /// </summary>
        private bool isCalling, isConnected;

        /// <summary>
        /// Nothing to differentiate this phone type from others.
        /// </summary>
        public string Device { get { return "Manual Phone"; } }

        /// <summary>
        /// initiates the hooking onto the phone line.
        /// </summary>
        /// <param name="comPort">com port (ignored)</param>
        /// <returns></returns>
        public bool Connect(string comPort)
        {
            // No device is opened; the port is ignored and connecting always succeeds.
            this.isConnected = true;
            return true;
        }

        /// <summary>
        /// Displays a dial dialog by either raising a window or by
        /// displaying a popup box.
        /// </summary>
        /// <param name="phoneNumber">phone number to dial</param>
        /// <returns>the results of the dial.</returns>
        public DialResult Dial(string phoneNumber)
        {
            // The message box blocks the calling thread until the operator picks a button.
            DialogResult r = MessageBox.Show(
                string.Format("Please pick up the phone and dial:\r\n\r\n{0}\r\n\r\nHas the other side answered?", phoneNumber), 
                "Manual Dial", MessageBoxButtons.YesNoCancel);
            // Only Yes marks the line as in use.
            isCalling = (r == DialogResult.Yes);
            switch (r)
            {
                case DialogResult.Yes: return DialResult.Answered;
                // No reports Unanswered for any call the other side did not answer.
                case DialogResult.No: return DialResult.Unanswered;
                case DialogResult.Cancel: return DialResult.Canceled;
                // Closing the box counts as Cancel, so this branch covers only other results.
                default: return DialResult.Failed;
            }
        }

        /// <summary>
        /// if a phone is still calling, then it would send a callout
        /// to hang up.  Now this just disconnects from the line.
        /// </summary>
        public void Disconnect()
        {
            // Disconnect clears both flags, whereas HangUp clears only the calling flag.
            this.isCalling = false;
            this.isConnected = false;
        }

        /// <summary>
        /// the other side hung up, now I should.
        /// </summary>
        public void HangUp()
        {
            this.isCalling = false;
        }

        /// <summary>
        /// whether or not right now I'm connected to the phone line
        /// </summary>
        public bool IsConnected { get { return isConnected; } }

        /// <summary>
        /// whether or not right now I'm using the phone line
        /// </summary>
        public bool IsCalling { get { return isCalling; } }

        /// <summary>
        /// this phone does not support recording calls
        /// </summary>
        public bool RecordsCalls { get { return false; } set { } }


        /// <summary>
        /// log entries
        /// </summary>
        public AddLogEventHandler AddLog { get; set;}

        /// <summary>
        /// this phone does not support recordings.  Always returns null.
        /// </summary>
        /// <returns>null</returns>
        public byte[] GetLastRecording()
        {
            return null;
        }

        /// <summary>
        /// this phone type does not support voice.
        /// </summary>
        public bool IsVoice { get { return false; } }

        /// <summary>
        /// something to call when hung up
        /// </summary>
        public EventHandler HangedUp { get; set; }

        /// <summary>
        /// making the request to hang up still requires that I
        /// act on the request.  So I will set state and pass along
        /// the request to hang up.
        /// </summary>
        public void RequestHangUp()
        {
            // The calling flag is cleared before handlers run, so they see the line as free.
            // HangedUp is raised with null event args, and handlers must not rely on them.
            this.isCalling = false;
            if (HangedUp != null) { HangedUp(this, null); }
        }
    }
}
