/*
 * Draws one day's candle into a new 12×24 bitmap from the four stored prices. UpdateCandle
 * replaces the high, low and close but keeps the open, so each later GetCandleShot call redraws
 * the same day with the newest prices.
 */
using System;
using System.Drawing;

namespace renrirel.Structs
{
    /// <summary>A small picture of one day's candle (red up, blue down, as Korean charts draw them) for a grid cell.</summary>
    public class MiniCandle
    {
        const int W = 12, H = 24;
        public string code { get; }
        public string codename { get; }
        double open, high, low, close;

        public MiniCandle(string code, string codename, double open, double high, double low, double close)
        {
            this.code = code; this.codename = codename;
            this.open = open; this.high = high; this.low = low; this.close = close;
        }

        public void UpdateCandle(double high, double low, double close)
        {
            this.high = high; this.low = low; this.close = close;
        }

        public Bitmap GetCandleShot()
        {
            var bmp = new Bitmap(W, H);
            double range = high - low;
            // Maps a price to a pixel row, with the high at row 0 and the low at row 23. For
            // example, with high 110 and low 100, a price of 105 gives round(0.5 × 23) = 12. When
            // the range is flat, every price lands on row 12.
            Func<double, int> y = v => range <= 0 ? H / 2 : (int)Math.Round((high - v) / range * (H - 1));
            Color color = close > open ? Color.Red : close < open ? Color.Blue : Color.Black;
            using (var g = Graphics.FromImage(bmp))
            using (var pen = new Pen(color))
            using (var brush = new SolidBrush(color))
            {
                g.DrawLine(pen, W / 2, y(high), W / 2, y(low));
                int top = Math.Min(y(open), y(close));
                // The body is at least one pixel tall, so a day whose open equals its close still
                // shows a line.
                g.FillRectangle(brush, 2, top, W - 4, Math.Max(1, Math.Abs(y(open) - y(close))));
            }
            return bmp;
        }
    }
}
