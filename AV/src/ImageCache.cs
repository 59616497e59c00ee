/*
 * Builds premultiplied-alpha copies of bundled bitmaps once, when the cache is constructed, and
 * exposes them as read-only image fields. Each Sprite field loads the same resource on its own and
 * converts it separately, so the thirteen fields hold distinct Image objects with equal pixels.
 * SpriteBase is built the same way from a different resource.
 */
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Windows.Forms;

public sealed class ImageCache
{
	public readonly Image SpriteBase = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource77());

	public readonly Image Sprite1 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public readonly Image Sprite2 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public readonly Image Sprite3 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public readonly Image Sprite4 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public readonly Image Sprite5 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public readonly Image Sprite6 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public readonly Image Sprite7 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public readonly Image Sprite8 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public readonly Image Sprite9 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public readonly Image Sprite10 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public readonly Image Sprite11 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public readonly Image Sprite12 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public readonly Image Sprite13 = ImageCache.ToPremultipliedCopy(ImageResources.BitmapResource78());

	public ImageCache()
	{
	}

	/// <summary>
	/// Draws the source at its own size onto a new premultiplied ARGB bitmap and returns a clone of
	/// that bitmap, so the caller never holds the working bitmap.
	/// </summary>
	private static Image ToPremultipliedCopy(Image source)
	{
		Image image = null;
		// In this format the colour channels are stored already multiplied by alpha.
		Bitmap bitmap = new Bitmap(source.Width, source.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
		try
		{
			// Copying the source DPI makes draws that scale by resolution size the copy like the
			// original.
			bitmap.SetResolution(source.HorizontalResolution, source.VerticalResolution);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				Point location = new Point(0, 0);
				// The source and destination rectangles are equal and measured in pixels, so the
				// copy is 1:1 with no scaling or cropping.
				graphics.DrawImage(source, new Rectangle(location, bitmap.Size), new Rectangle(location, bitmap.Size), GraphicsUnit.Pixel);
			}
			// The clone is taken before disposal, so the returned image stays usable after the
			// working bitmap is released; the finally block still frees that bitmap if drawing
			// throws.
			image = (bitmap.Clone() as Image);
			bitmap.Dispose();
		}
		finally
		{
			bitmap.Dispose();
		}
		return image;
	}
}
