// Stand-in for XNA 4.0's content manager: it checks that the .xnb file exists and returns an empty asset.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        internal ContentManager() { }

        public string RootDirectory { get; set; } = "";

        public virtual T Load<T>(string assetName)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, RootDirectory, assetName + ".xnb");
            if (!File.Exists(path))
            {
                throw new ContentLoadException("Error loading \"" + assetName + "\". File not found.");
            }
            return (T)Activator.CreateInstance(typeof(T), true);
        }
    }

    public class ContentLoadException : Exception
    {
        public ContentLoadException(string message) : base(message) { }
    }
}
