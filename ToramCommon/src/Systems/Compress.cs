/*
 * Compresses and decompresses whole byte arrays in memory with raw Deflate, which adds no zlib or
 * gzip header.
 */
using System.IO;
using System.IO.Compression;

namespace Toram.Common.Systems
{
	/// <summary>
	/// Deflate compression of the lists that travel compressed.
	/// </summary>
	public static class Compress
	{
		public static byte[] GetCompressBinary(byte[] data)
		{
			using (var output = new MemoryStream())
			{
				using (var deflate = new DeflateStream(output, CompressionLevel.Optimal))
				{
					deflate.Write(data, 0, data.Length);
				}
				// The array is taken only after the inner using disposes the DeflateStream,
				// because disposing is what writes the final block.
				return output.ToArray();
			}
		}

		public static byte[] GetDecompressBinary(byte[] data)
		{
			using (var input = new DeflateStream(new MemoryStream(data), CompressionMode.Decompress))
			using (var output = new MemoryStream())
			{
				input.CopyTo(output);
				return output.ToArray();
			}
		}
	}
}
