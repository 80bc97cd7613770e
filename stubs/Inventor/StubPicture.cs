// Stands in for the picture Inventor hands out as stdole.IPictureDisp (Document.Thumbnail): its
// size in HIMETRIC units, as OLE pictures give it.
using System;
using System.Drawing;

namespace Inventor.Stub
{
    public class StubPicture : stdole.IPictureDisp
    {
        public StubPicture(Image image)
        {
            Width = (int)(image.Width * 2540 / image.HorizontalResolution);
            Height = (int)(image.Height * 2540 / image.VerticalResolution);
        }

        public int Handle => throw new NotImplementedException();

        public int hPal { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public short Type => 1;

        public int Width { get; }

        public int Height { get; }

        public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr prcWBounds) => throw new NotImplementedException();
    }
}
