/*
 * Declares callback delegate types for log text, status bytes and traces, plus an enum of serial
 * and USB send and receive progress states.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using UDP.Diagnostics;

namespace Dratato.Gateway.Manager.ServiceGUI
{
    public delegate void LogEvent(string data);

    public enum ProcessingState
    {
        NotSet, 
        SerialSending, SerialSent, SerialReceiving, SerialReceived, SerialSendError, SerialReceiveError,
        UsbSending, UsbSent, UsbReceiving, UsbReceived, UsbSendError, UsbReceiveError,
        Stopped, Started
    }

    public delegate void StatusEvent(byte[] data);

    public delegate void StatusEventDelegate();

    /// <summary>
    /// Takes a status byte array and returns an int.
    /// </summary>
    public delegate int TraceEventDelegate(Byte [] status); 

    public delegate void timer_AutoStart_TickDelegate(object sender, EventArgs e);
}
