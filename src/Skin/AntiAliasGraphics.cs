/*
 * Switches a Graphics object to anti-aliased smoothing inside a using block, then restores its
 * earlier mode on Dispose.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace DiectMaketing.Skin
{
    public class AntiAliasGraphics : IDisposable
    {
        SmoothingMode _oldMode;
        Graphics _graphics;
        public AntiAliasGraphics(Graphics graphics)
        {
            _graphics = graphics;
            // The current mode must be saved before it is overwritten on the next line.
            _oldMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }
        public void Dispose()
        {
            _graphics.SmoothingMode = _oldMode;
        }

    }
}
