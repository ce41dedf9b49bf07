/*
 * Formats a byte array as a hex dump. Each output row holds up to 16 bytes as two-digit hex
 * values, with a wider gap after the eighth byte, followed by the same bytes as printable ASCII,
 * where non-printable bytes show as dots. The two shorter overloads forward to the length-taking
 * one with the whole array and an empty header.
 */
using System;
using System.Text;

namespace Dratato.Gateway.Manager.ServiceGUI
{
    public static class ExtensionHex
    {
        /// <summary>
        /// put header text at the beginning of the result and convert to hex.
        /// </summary>
        public static string ToHexString(this byte[] data, string headerText)
        {
            return ToHexString(data, data.Length, headerText);
        }

        /// <summary>
        /// put header text at the beginning of the result and convert to hex.
        /// </summary>
        public static string ToHexString(this byte[] data, int dataLength, string headerText)
        {
            try
            {
                StringBuilder sb = new StringBuilder(headerText);
                // Holds the ASCII column of the current row; its three leading spaces separate it
                // from the hex column, and it is reset after every 16 bytes.
                StringBuilder sbChr = new StringBuilder("   ");

                if (!String.IsNullOrEmpty(headerText))
                {
                    sb.AppendLine();
                }

                int l;

                for (l = 0; l < dataLength; l++)
                {
                    sb.AppendFormat("{0:X2} ", data[l]);

                    // Only bytes 32 to 126 are printable ASCII; control and high bytes become
                    // dots.
                    if (data[l] >= 32 && data[l] < 127)
                    {
                        sbChr.Append((char)data[l]);
                    }
                    else
                    {
                        sbChr.Append(".");
                    }

                    if ((l + 1) % 8 == 0)
                    {
                        sb.Append("  ");
                        sbChr.Append("  ");
                    }

                    if ((l + 1) % 16 == 0)
                    {
                        sb.AppendLine(sbChr.ToString());
                        sbChr = new StringBuilder("   ");
                    }
                }


                // After the loop, l equals dataLength, so this gives the byte count of an
                // unfinished last row.
                l = l % 16;
                if (l > 0)
                {
                    // Pads over the missing hex cells, three characters each, plus the mid-row gap
                    // when it was not yet written, so the ASCII column lines up with full rows;
                    // e.g. 5 bytes give (16-5)*3+2=35, padded to 37, and 15+37=52, as in a full
                    // row.
                    int space = 16 - l;
                    space = space * 3;
                    if (l < 8)
                    {
                        space = space + 2;
                    }
                    sb.AppendFormat("{0}", "".PadLeft(space + 2,' '));
                    sb.AppendLine(sbChr.ToString());
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Failures inside the try, such as a length beyond the array, return this message
                // instead of throwing.
                return String.Format("ToHexString() Error: {0}", ex.Message);
            }
        }

        /// <summary>
        /// convert to byte array to hex formated string.
        /// </summary>
        public static string ToHexString(this byte[] data)
        {
            return ToHexString(data, String.Empty);
        }
    }
}
