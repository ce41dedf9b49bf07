/*
 * Formats a byte array as a hex dump: sixteen bytes per line as two-digit hex values with an extra
 * gap after every eighth byte, followed by the same bytes as printable ASCII with dots for other
 * values. The overloads default the length to the whole array and the header to empty, and any
 * exception comes back as an error string instead of being thrown.
 */
using System;
using System.Linq;
using System.Text;

namespace Dratato.Gateway.Manager.Service
{
    public static class ExtensionHex
    {
        public static string ToHexString(this byte[] data, string headerText)
        {
            return ToHexString(data,data.Length, headerText);
        }
        public static string ToHexString(this byte[] data,int dataLength, string headerText)
        {
            try
            {
                StringBuilder sb = new StringBuilder(headerText);
                StringBuilder sbChr = new StringBuilder("   ");

                if (!string.IsNullOrEmpty(headerText))
                {
                    sb.AppendLine();
                }

                int i = 0;
                for (; i < dataLength; i++)
                {
                    sb.AppendFormat("{0:X2} ", data[i]);
                    // Only bytes 0x20 to 0x7E are shown as characters.
                    if (data[i] >= ' ' && data[i] < 127)
                    {
                        sbChr.Append((char)data[i]);
                    }
                    else
                    {
                        sbChr.Append(".");
                    }
                    if ((i + 1) % 8 == 0)
                    {
                        sb.Append("  ");
                        sbChr.Append("  ");
                    }
                    if ((i + 1) % 16 == 0)
                    {
                        sb.AppendLine(sbChr.ToString());
                        sbChr = new StringBuilder("   ");
                    }
                }

                // Pads a short last line so its ASCII column lines up with full lines, which hold
                // 52 characters before it; for 5 bytes, 15 hex characters plus 33+2+2 spaces make
                // 52.
                i = i % 16;
                if (i > 0)
                {
                    int n = 16 - i;
                    n = n * 3;
                    if (i < 8)
                    {
                        n = n + 2;
                    }
                    sb.AppendFormat("{0}", string.Empty.PadLeft(n + 2, ' '));
                    sb.AppendLine(sbChr.ToString());
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                return string.Format("ToHexString() Error: {0}", ex.Message);
            }
        }
        public static string ToHexString(this byte[] data)
        {
            return ToHexString(data, string.Empty);
        }
    }
}
