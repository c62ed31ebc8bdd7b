/*
 * Computes digests and checksums. MD5 is taken over a file or a UTF-8 string and returned as raw
 * bytes or as a string with one Latin-1 character per byte. CRC-32 comes from the nested Crc32
 * class: its constructor builds a 256-entry lookup table, and ComputeChecksum reads one entry of
 * it for each input byte. Each call creates its own MD5 or Crc32 instance, so calls share no
 * state.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;


namespace DorbeRen
{
    public class DCrypt
    {
        #region Public methods

        public static byte[] ComputeFileHash(string fileName)
        {
            byte[] hashValue;
            using (FileStream fileStream = File.OpenRead(fileName))
            {
                MD5 md5 = MD5.Create();
                hashValue = md5.ComputeHash(fileStream);
            }
            return hashValue;
        }



        /// <summary>
        /// Same MD5 digest as ComputeFileHash, but the bytes are turned into a string by decoding
        /// them as Latin-1 text rather than hex, one character a byte, so the result can hold
        /// unprintable characters.
        /// </summary>
        public static string ComputeFileHashAsString(string fileName)
        {
            string result = "";

            using (FileStream fileStream = File.OpenRead(fileName))
            {
                MD5 md5 = MD5.Create();
                byte[] hashValue = md5.ComputeHash(fileStream);

                result =  Encoding.GetEncoding(28591).GetString(hashValue); 
            }
           
            return result;
        }


        /// <summary>
        /// The input is encoded as UTF-8 before hashing, and the digest is decoded as Latin-1, one
        /// character a byte.
        /// </summary>
        public static string ComputeHashAsString(string input)
        {
            byte[] inputAsByteArray = Encoding.UTF8.GetBytes(input);
            byte[] hashValueAsByteArray = MD5.Create().ComputeHash(inputAsByteArray);

            return Encoding.GetEncoding(28591).GetString(hashValueAsByteArray);
        }


        public static string DiyChecksum(string inputString)
        {
            DCrypt.Crc32 crc32 = new DCrypt.Crc32();
            // Encoding.Default depends on the platform and system code page, so non-ASCII input
            // can give different checksums on different machines.
            byte[] input = Encoding.Default.GetBytes(inputString);

            // Returns the unsigned value in decimal. For example, the ASCII bytes of "123456789"
            // give 0xCBF43926, returned as "3421780262".
            return crc32.ComputeChecksum(input).ToString();
        }
        #endregion



        #region utility classes


        public class Crc32
        {
            private uint[] table;

            public uint ComputeChecksum(byte[] bytes)
            {
                // Starting from all ones and inverting at the end, as ComputeChecksum does, is the
                // standard CRC-32 convention. Without it, leading zero bytes would not change the
                // result.
                uint crc = 0xffffffff;
                for (int i = 0; i < bytes.Length; ++i)
                {
                    // The low byte of the running CRC XOR the input byte picks the table entry, so
                    // bits are handled least-significant first. This matches the reflected
                    // polynomial below.
                    byte index = (byte)(((crc) & 0xff) ^ bytes[i]);
                    crc = (crc >> 8) ^ table[index];
                }
                return ~crc;
            }

            public byte[] ComputeChecksumBytes(byte[] bytes)
            {
                // BitConverter uses the machine's byte order, which is little-endian on common
                // hardware, so the checksum's low byte comes first.
                return BitConverter.GetBytes(ComputeChecksum(bytes));
            }

            public Crc32()
            {
                // This is the reflected form of the standard CRC-32 polynomial. table[i] holds the
                // CRC of the single byte i after eight shift steps; for example, table[0] stays 0
                // because no bit is ever set.
                uint poly = 0xedb88320;
                table = new uint[256];
                uint temp = 0;
                for (uint i = 0; i < table.Length; ++i)
                {
                    temp = i;
                    for (int j = 8; j > 0; --j)
                    {
                        if ((temp & 1) == 1)
                        {
                            temp = (temp >> 1) ^ poly;
                        }
                        else
                        {
                            temp >>= 1;
                        }
                    }
                    table[i] = temp;
                }
            }
        }
        #endregion

    }
}
