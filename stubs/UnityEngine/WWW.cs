// Stand-in for Unity's WWW: a real HTTP GET through System.Net.Http (which takes its proxy from http_proxy or HttpClient.DefaultProxy).
// A failed download gives its error, empty text and, as any data that is no PNG, an 8x8 texture; a PNG's size comes from its header.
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
        public string error;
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
                catch (Exception e) { error = e.Message; }
                isDone = true;
            });
        }

        public string text => bytes == null ? "" : Encoding.UTF8.GetString(bytes);

        public Texture2D texture => new Texture2D(Size(16), Size(20), TextureFormat.DXT1, false);

        int Size(int at) => bytes == null || bytes.Length < at + 4 ? 8 : BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(at));
    }
}
