namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Information about image
    /// </summary>
    public struct ImageInfo
    {
        /// <summary>
        /// Path to image relative to appRoot (including leading "/")
        /// </summary>
        public string Path;

        /// <summary>
        /// Image Height
        /// </summary>
        public int Height;

        /// <summary>
        /// Image Width
        /// </summary>
        public int Width;

        /// <summary>
        /// is set - if is set path to image or not set
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(Path);

        /// <param name="path">Path to image relative to appRoot (including leading "/")</param>
        public ImageInfo(string path, int height, int width)
        {
            // Height comes before width here. A default ImageInfo has a null Path, so IsEmpty is
            // true regardless of its zero dimensions.
            Path = path;
            Height = height;
            Width = width;
        }
    }
}
