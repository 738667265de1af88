// Stand-in for Unity's WWW: a real HTTP GET through System.Net.Http (which takes its proxy from http_proxy or HttpClient.DefaultProxy).
// A failed download gives empty text and a null texture; a texture takes its size from the PNG header.
using System;
using System.Buffers.Binary;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        public volatile bool isDone;
        byte[] bytes;

        public WWW(string url)
        {
            Task.Run(async () =>
            {
                try
                {
                    using var client = new HttpClient();
                    bytes = await client.GetByteArrayAsync(url);
                }
                catch (Exception) { }
                isDone = true;
            });
        }

        public string text => bytes == null ? "" : Encoding.UTF8.GetString(bytes);

        public Texture2D texture => bytes == null ? null : new Texture2D(Size(16), Size(20), TextureFormat.DXT1, false);

        int Size(int at) => bytes.Length < at + 4 ? 8 : BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(at));
    }
}
