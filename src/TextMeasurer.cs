/*
 * Measures the size of a string through a Graphics object that the instance keeps for its whole
 * life, so each call skips setting up a new surface.
 */
using System.Drawing.Text;

namespace fenmeLin
{
    public class TextMeasurer : ITextMeasurer
    {
        private readonly System.Drawing.Image _fakeImage;
        private readonly System.Drawing.Graphics _graphics;

        public TextMeasurer()
        {
            // The 1x1 bitmap exists only to obtain a Graphics. Anti-aliasing is set so the
            // measured sizes match anti-aliased text.
            _fakeImage = new System.Drawing.Bitmap(1, 1);
            _graphics = System.Drawing.Graphics.FromImage(_fakeImage);

            _graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
        }

        public System.Drawing.SizeF MeasureString(string text, System.Drawing.Font font)
        {
            return _graphics.MeasureString(text, font);
        }
    }
}
