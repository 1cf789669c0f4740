/*
 * Draws a small square box with a plus or a minus inside it, positioned within a cell's bounds,
 * using System.Drawing. Every Draw overload ends in DrawSymbol, which gets the box's position from
 * GetSymbolBounds. The box's size comes from the Size constant, not from the cell, so the glyph
 * looks the same in any cell size.
 */
using System.Drawing;

namespace Selvorio.Controls.Common
{
    public static class PlusMinusSymbol
    {
        public const int Size = 14;

        public static void DrawPlus(Graphics graphics, RectangleF bounds)
        {
            // The overloads without a pen draw with a new one-pixel black pen.
            DrawSymbol(graphics, new Pen(Color.Black, 1), bounds, SymbolType.Plus);
        }

        public static void DrawMinus(Graphics graphics, RectangleF bounds)
        {
            DrawSymbol(graphics, new Pen(Color.Black, 1), bounds, SymbolType.Minus);
        }

        public static void DrawPlus(Graphics graphics, Pen pen, RectangleF bounds)
        {
            DrawSymbol(graphics, pen, bounds, SymbolType.Plus);
        }

        public static void DrawMinus(Graphics graphics, Pen pen, RectangleF bounds)
        {
            DrawSymbol(graphics, pen, bounds, SymbolType.Minus);
        }

        public static void DrawSymbol(Graphics graphics, Pen pen, RectangleF bounds, SymbolType symbol)
        {
            RectangleF symbolBounds = GetSymbolBounds(bounds);

            // The bars are inset 2 units inside the box. For a cell at (0,0) the box is (2,4,8,8),
            // the bar area is (4,6,4,4) and the center is (6,8), so the horizontal bar runs from x
            // 4 to 8 at y 8.
            RectangleF hBar = new RectangleF(symbolBounds.Left + 2, symbolBounds.Top + 2, symbolBounds.Width - 4, symbolBounds.Height - 4);
            PointF center = new PointF(hBar.Left + hBar.Width / 2, hBar.Top + hBar.Height / 2);
            graphics.DrawRectangle(pen, symbolBounds.X, symbolBounds.Y, symbolBounds.Width, symbolBounds.Height);
            graphics.DrawLine(pen, hBar.Left, center.Y, hBar.Right, center.Y);
            // A minus is the shared horizontal bar alone, and a plus adds the vertical bar through
            // the same center.
            if (symbol == SymbolType.Plus)
                graphics.DrawLine(pen, center.X, hBar.Top, center.X, hBar.Bottom);
        }

        public static RectangleF GetSymbolBounds(RectangleF cellBounds)
        {
            // The box is offset 2 right and 4 down from the cell's top-left corner and is always
            // Size - 6 (8 units) square. The cell's width and height are ignored.
            return new RectangleF(cellBounds.Left + 2, cellBounds.Top + 4, Size - 6, Size - 6);
        }

        public static Rectangle GetSymbolBounds(Rectangle cellBounds)
        {
            RectangleF symbolBounds = GetSymbolBounds(new RectangleF(cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height));
            // The casts truncate, but integer input gives whole-number bounds, so nothing is lost
            // here.
            return new Rectangle((int)symbolBounds.X, (int)symbolBounds.Y, (int)symbolBounds.Width, (int)symbolBounds.Height);
        }

        public enum SymbolType
        {
            Plus,
            Minus
        }
    }
}
