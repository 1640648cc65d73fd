// Stands in for Telerik's spreadsheet document library (Telerik.Windows.Documents.Spreadsheet):
// pictures floating over a worksheet, and the image data they show.
using System;
using System.Collections.Generic;
using System.IO;
using Telerik.Windows.Documents.Media;

namespace Telerik.Windows.Documents.Spreadsheet.Model.Shapes
{
    public class FloatingImage
    {
        private ImageSource imageSource;

        /// <param name="cellIndex">The cell of the picture's top left corner.</param>
        public FloatingImage(Worksheet worksheet, CellIndex cellIndex, double offsetX, double offsetY)
        {
            Worksheet = worksheet;
            CellIndex = cellIndex;
            OffsetX = offsetX;
            OffsetY = offsetY;
        }

        internal Worksheet Worksheet { get; }
        internal CellIndex CellIndex { get; }
        internal double OffsetX { get; }
        internal double OffsetY { get; }

        /// <summary>Setting the image sizes the picture to the image's pixels.</summary>
        public ImageSource ImageSource
        {
            get { return imageSource; }
            set
            {
                imageSource = value;
                Width = value.PixelWidth;
                Height = value.PixelHeight;
            }
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }

    public class ShapeCollection
    {
        internal readonly List<FloatingImage> All = new List<FloatingImage>();

        public void Add(FloatingImage image) => All.Add(image);
    }
}

namespace Telerik.Windows.Documents.Media
{
    public class ImageSource
    {
        /// <param name="extension">The image format, "png" or ".png"; PNG is the one read.</param>
        public ImageSource(Stream stream, string extension)
        {
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            Data = buffer.ToArray();
            Extension = extension.TrimStart('.').ToLowerInvariant();
            byte[] signature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            if (Extension != "png" || Data.Length < 24 || !System.Linq.Enumerable.SequenceEqual(signature, Data[..8]))
                throw new InvalidDataException("The image is not a PNG image.");
            // The IHDR chunk follows the signature: width and height are big-endian at bytes 16 and 20.
            PixelWidth = System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(Data.AsSpan(16));
            PixelHeight = System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(Data.AsSpan(20));
        }

        internal byte[] Data { get; }
        internal string Extension { get; }
        internal int PixelWidth { get; }
        internal int PixelHeight { get; }
    }
}
