/*
 * Decodes values from received packets, which are held as strings with one character per byte.
 * Callers pass a shared read position by ref, and every read checks bounds, converts the bytes and
 * moves the position past them. A handler therefore reads fields in the exact order the server
 * wrote them, then hands the same position on to the next reader. The typed generic reader does
 * the work, the enum overload maps a type code onto it, and PacketReadRest takes everything that
 * is left.
 */
using System;
using System.Text;
using Game.Type;

namespace Game.Connect
{
    public class CBaseConnect
    {
        // 封包字串一個字元即一個位元組 (0-255)
        public static char ByteToChar(byte by)
        {
            // The cast keeps a value of 0-255 unchanged, so ReadBytes can cast each character back
            // to the same byte.
            return (char)by;
        }

        private static byte[] ReadBytes(string strPacket, ref int iReadPos, int iCount)
        {
            // A short packet throws instead of returning partial data, and iReadPos is left
            // unchanged. For example, a 4-byte int read at position 3 of a 5-character packet
            // fails because 3+4 > 5.
            if (iReadPos < 0 || iReadPos + iCount > strPacket.Length)
                throw new IndexOutOfRangeException("封包長度不足: " + iReadPos + "+" + iCount + " > " + strPacket.Length);
            byte[] bys = new byte[iCount];
            for (int i = 0; i < iCount; i++)
                bys[i] = (byte)strPacket[iReadPos + i];
            iReadPos += iCount;
            return bys;
        }

        // 讀一個值並將讀取位置移到其後; 數值皆為 little-endian, 字串為長度(1 byte) + UTF-8
        public static T PacketReadOne<T>(string strPacket, ref int iReadPos)
        {
            object oValue;
            // Each supported type reads a fixed width: byte 1, ushort 2, int and float 4, double
            // 8. Any other T throws NotSupportedException before the position moves.
            if (typeof(T) == typeof(byte))
                oValue = ReadBytes(strPacket, ref iReadPos, 1)[0];
            else if (typeof(T) == typeof(ushort))
                oValue = BitConverter.ToUInt16(ReadBytes(strPacket, ref iReadPos, 2), 0);
            else if (typeof(T) == typeof(int))
                oValue = BitConverter.ToInt32(ReadBytes(strPacket, ref iReadPos, 4), 0);
            else if (typeof(T) == typeof(float))
                oValue = BitConverter.ToSingle(ReadBytes(strPacket, ref iReadPos, 4), 0);
            else if (typeof(T) == typeof(double))
                oValue = BitConverter.ToDouble(ReadBytes(strPacket, ref iReadPos, 8), 0);
            else if (typeof(T) == typeof(string))
            {
                // The length counts UTF-8 bytes, not characters, so a string holds at most 255
                // bytes. A length of 6, for example, can carry two three-byte Chinese characters.
                byte byLen = ReadBytes(strPacket, ref iReadPos, 1)[0];
                oValue = Encoding.UTF8.GetString(ReadBytes(strPacket, ref iReadPos, byLen));
            }
            else
                throw new NotSupportedException(typeof(T).Name);
            // Unboxing to T is valid because each branch boxed a value of exactly type T.
            return (T)oValue;
        }

        // 讀出讀取位置之後的全部資料, 讀取位置移到封包尾
        public static string PacketReadRest(string strPacket, ref int iReadPos)
        {
            // At the end of the packet this returns an empty string. A position past the end makes
            // Substring throw.
            string strRest = strPacket.Substring(iReadPos);
            iReadPos = strPacket.Length;
            return strRest;
        }

        /// <summary>
        /// Any type code other than eByte, eWord or eInt falls through to a 4-byte float read. The
        /// result comes back boxed.
        /// </summary>
        public static object PacketReadOne(string strPacket, E_PacketReadType eType, ref int iReadPos)
        {
            switch (eType)
            {
                case E_PacketReadType.eByte:
                    return PacketReadOne<byte>(strPacket, ref iReadPos);
                case E_PacketReadType.eWord:
                    return PacketReadOne<ushort>(strPacket, ref iReadPos);
                case E_PacketReadType.eInt:
                    return PacketReadOne<int>(strPacket, ref iReadPos);
                default:
                    return PacketReadOne<float>(strPacket, ref iReadPos);
            }
        }
    }
}
