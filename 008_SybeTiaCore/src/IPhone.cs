/*
 * Declares the contract for a phone device that connects to a resource, dials numbers, hangs up
 * and can record calls, plus enums for dial outcomes, GPS fix kinds and coordinate axes, and a
 * delegate for passing log text.
 */
using System;

namespace SybeTia.Core
{
    public enum GpsFix
    {
        none, _2d, _3d, dgps, pps
    }

    public enum DialResult
    {
        Answered, Unanswered, Canceled, Failed
    }

    public enum CoordinateType
    {
        Longitude, Latitude
    }

    public delegate void AddLogEventHandler(object sender, string logText);

    public interface IPhone
    {
        /// <summary>
        /// AddLog and HangedUp are delegate-typed properties rather than events, so callers can
        /// read or overwrite the stored handler directly.
        /// </summary>
        AddLogEventHandler AddLog
        {
            get; set;
        }

        System.EventHandler HangedUp
        {
            get; set;
        }

        string Device
        {
            get;
        }

        bool Connect(string resource);
        DialResult Dial(string phoneNumber);
        void Disconnect();
        void RequestHangUp();

        bool IsConnected
        {
            get;
        }
        bool IsCalling
        {
            get;
        }
        bool IsVoice
        {
            get;
        }

        bool RecordsCalls
        {
            get; set;
        }
        byte[] GetLastRecording();
    }
}
