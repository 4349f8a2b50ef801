/*
 * Lets callers measure the rendered size of a string in a given font.
 */
using System.Drawing;

namespace fenmeLin
{
    public interface ITextMeasurer
    {
        SizeF MeasureString(string text, Font font);
    }
}
