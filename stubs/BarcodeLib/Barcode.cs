/*
 * Encodes the text as a Code 128 image through ZXing.Net, at the given size and colours.
 */
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace BarcodeLib
{
    /// <summary>Stand-in for BarcodeLib: only the members PrintSpiele calls; ZXing.Net encodes.</summary>
    public enum TYPE { CODE128 }

    public class Barcode
    {
        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int width, int height)
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, Margin = 0, PureBarcode = true },
                Renderer = new ZXing.Rendering.BitmapRenderer { Foreground = foreColor, Background = backColor }
            };
            return writer.Write(data);
        }
    }
}
