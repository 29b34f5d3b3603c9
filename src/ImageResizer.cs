/*
 * Rescales encoded image bytes to a fixed pixel size with Android bitmaps and returns the result
 * as JPEG at quality 100.
 */
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;

namespace RentaZa
{
  public static class ImageResizer
  {
    static ImageResizer()
    {
     
    }

    public static async Task<byte[]> ResizeImage(byte[] imageData, float width, float height)
    {
      return ResizeImageAndroid(imageData, width, height);
    }

    public static byte[] ResizeImageAndroid(byte[] imageData, float width, float height)
    {
      // Load the bitmap
      BitmapFactory.Options options = new BitmapFactory.Options();
      options.InPurgeable = true; 
      Bitmap originalImage = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length, options);
      // The sizes are truncated to int and the aspect ratio is not kept, so 120.7 by 80.2 becomes
      // 120 by 80.
      Bitmap resizedImage = Bitmap.CreateScaledBitmap(originalImage, (int)width, (int)height, false);

      using (MemoryStream ms = new MemoryStream())
      {
        //writing compressed image to stream
        resizedImage.Compress(Bitmap.CompressFormat.Jpeg, 100, ms);
        // Both bitmaps are recycled only after compression has written the bytes, which frees
        // their native pixel memory.
        originalImage.Recycle();
        resizedImage.Recycle();
        return ms.ToArray();
      }

    }
  }
}
