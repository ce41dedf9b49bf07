/*
 * Declares the callback type for handlers that receive a byte array.
 */
using System;
using System.Net.Sockets;

namespace UDP.Diagnostics
{
    public delegate void DataReceivedEvent(Byte[] data);
}
