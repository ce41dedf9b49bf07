/*
 * Hands out byte arrays from a fixed ring of ten 4096-byte arrays that the static constructor
 * allocates and pins once. Both Get overloads take the array at a shared index and advance it,
 * wrapping to zero, so every eleventh call returns the same array again and nothing records which
 * arrays callers still hold.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;

namespace Dratato.Gateway.Manager.Service
{
  public class BufferPool
  {
      private static int _maximumQueueSize;
      private static int _bufferSize;
      private static int _bufferIndex;
      private static List<KeyValuePair<GCHandle, byte[]>> _bufferList;

      static BufferPool()
      {
          _maximumQueueSize = 10;
          _bufferSize = 4096;
          _bufferIndex = 0;

          _bufferList = new List<KeyValuePair<GCHandle, byte[]>>();
          
          for (int i = 0; i < _maximumQueueSize; i++)
          {
              byte[] rawbytes = new byte[_bufferSize];
              // The handles are kept in the list and no Free call appears, so each array stays
              // pinned at a fixed address for the life of the process.
              GCHandle handle = GCHandle.Alloc(rawbytes, GCHandleType.Pinned);
              _bufferList.Add(new KeyValuePair<GCHandle, byte[]>(handle, rawbytes));
          }
      }

      public static byte[] Get(int size)
      {
          try
          {
              var buffer = _bufferList[_bufferIndex++].Value;
              if (_bufferIndex >= _maximumQueueSize)
                  _bufferIndex = 0;

              return buffer;
          }
          catch (Exception) { return null; }
      }

      public static byte[] Get(byte[] data, int length)
      {
          try
          {
              var buffer = _bufferList[_bufferIndex++].Value;
              if (_bufferIndex >= _maximumQueueSize)
                  _bufferIndex = 0;
              if (buffer != null && length > 0)
                  Array.Copy(data, buffer, length);

              return buffer;
          }
          catch (Exception) { return null; }
      }
   }
}
