/*
 * Renders a string in black on a white bitmap just large enough for it. The text is measured first
 * on a throwaway 1×1 bitmap, so no drawing surface is needed before the size is known.
 */
using System.Drawing;

public static class BitmapTextRenderer
{
	public static Bitmap RenderText(string text, string fontName, int fontSize)
	{
		using (var font = new Font(fontName, fontSize))
		{
			var size = MeasureText(text, font);
			
			// Sizes are truncated, so a measured width of 57.8 becomes 57 pixels. The caller owns
			// the returned bitmap.
			var bitmap = new Bitmap((int) size.Width, (int) size.Height);
			
			using (var graphics = Graphics.FromImage(bitmap))
			{
				graphics.FillRectangle(Brushes.White, 0, 0, bitmap.Width, bitmap.Height);
				graphics.DrawString(text, font, Brushes.Black, 0, 0);
				graphics.Flush();
				
				return bitmap;
			}
		}
	}
	
	public static SizeF MeasureText(string text, Font font)
	{
		using (var bitmap = new Bitmap(1, 1))
		{
			using (var graphics = Graphics.FromImage(bitmap))
			{
				return graphics.MeasureString(text, font);
			}
		}
	}
}
