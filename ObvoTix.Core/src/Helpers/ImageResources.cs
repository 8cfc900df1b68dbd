/*
 * Returns the bytes of an image embedded in this assembly, found as ObvoTix.Core.Resources. plus
 * the file name.
 */
using System.IO;
using System.Reflection;

namespace ObvoTix.Core.Helpers
{
    /// <summary>
    /// Images embedded in Core (src/Resources), read by file name.
    /// </summary>
    public static class ImageResources
    {
        public static byte[] GetImage(string fileName)
        {
            // An unknown name gives a null stream, so CopyTo below throws.
            using (var stream = typeof(ImageResources).GetTypeInfo().Assembly.GetManifestResourceStream("ObvoTix.Core.Resources." + fileName))
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
