/*
 * Compresses and decompresses whole byte arrays in memory with SharpZipLib's gzip streams, and
 * UnGZip reverses CompressGZip. Both work on complete arrays, so the full input and output are
 * held in memory at once.
 */
#region

using System.IO;
using ICSharpCode.SharpZipLib.GZip;

#endregion

namespace SuperQr.Lic
{
    /// <summary>
    ///     Gzip压缩工具类
    /// </summary>
    public class WagGZip
    {
        /// <summary>
        ///     数据压缩
        /// </summary>
        /// <param name="rawData">原数据</param>
        /// <returns></returns>
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] CompressGZip(byte[] rawData)
        {
            MemoryStream memoryStream;
            GZipOutputStream gZipOutputStream;
            memoryStream = new MemoryStream();
            gZipOutputStream = new GZipOutputStream(memoryStream);
            gZipOutputStream.Write(rawData, 0, rawData.Length);
            // Close must come before ToArray because it flushes the remaining compressed data and
            // writes the gzip trailer. Reading the stream earlier would give a truncated archive.
            gZipOutputStream.Close();
            byte[] byteArray = memoryStream.ToArray();
            return byteArray;
        }

        /// <summary>
        ///     解压数据
        /// </summary>
        /// <param name="byteArray">代解压数据</param>
        /// <param name="capacity">结果数组预留长度</param>
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] UnGZip(byte[] byteArray, int capacity = 50000)
        {
            var gZipInputStream = new GZipInputStream(new MemoryStream(byteArray));
            // capacity only sizes the read buffer and the initial output stream. Larger output
            // still fits because the MemoryStream grows: with the default of 50000, a 120000-byte
            // result takes at least three reads.
            var memoryStream = new MemoryStream(capacity);
            var buffer = new byte[capacity];
            while (true)
            {
                var i = gZipInputStream.Read(buffer, 0, buffer.Length);
 
                // Read returns 0 only at the end of the decompressed data. Input that is not valid
                // gzip throws instead.
                if (i == 0)
                    break;

                memoryStream.Write(buffer, 0, i);
            }

            var result = memoryStream.ToArray();

            return result;
        }
    }
}
