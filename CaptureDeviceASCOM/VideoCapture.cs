/*
 * Copies pixel data between bitmaps and flat byte arrays in 32bpp ARGB layout, four bytes per
 * pixel, by locking the bitmap's bits and using Marshal.Copy. Each method unlocks the bitmap
 * before returning.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace com.bridenia.IO.Camera
{
	/// <summary>
	/// Conversions between 32bpp ARGB bitmaps and raw byte arrays.
	/// </summary>
	public class VideoCapture
	{
		public static byte[] BitmapToByteArray(Bitmap bmp)
		{
			Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
			BitmapData bmpData = bmp.LockBits(rect,
			                                  ImageLockMode.ReadWrite,
			                                  PixelFormat.Format32bppArgb);
			// Width*Height*4 assumes rows are packed with no padding, which holds for 32bpp rows;
			// a 640x480 bitmap gives 1,228,800 bytes.
			IntPtr ptr = bmpData.Scan0;
			
			// Declare an array to hold the bytes of the bitmap.
			int bytes = bmp.Width * bmp.Height * 4;
			byte[] rgbValues = new byte[bytes];
			
			// Copy the RGB values into the array.
			Marshal.Copy(ptr, rgbValues, 0, bytes);
			bmp.UnlockBits(bmpData);
			
			return rgbValues;
		}
		
		public static Bitmap ByteArrayToBitmap(byte[] rgbValues, Bitmap bmp)
		{
			Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
			BitmapData bmpData = bmp.LockBits(rect,
			                                  ImageLockMode.ReadWrite,
			                                  PixelFormat.Format32bppArgb);
			IntPtr ptr = bmpData.Scan0;
			
			// Copies the whole array, so it must not be longer than Width*Height*4 of the target;
			// the same bitmap instance is returned.
			Marshal.Copy(rgbValues, 0, ptr, rgbValues.Length);
			bmp.UnlockBits(bmpData);
			
			return bmp;
		}
		
		public static Bitmap ByteArrayToBitmap(byte[] rgbValues,
		                                       int _width, int _hight)
		{
			// A new bitmap is allocated here, and disposing it is left to the caller.
			Bitmap bmp = new Bitmap(_width, _hight, PixelFormat.Format32bppArgb);
			Rectangle rect = new Rectangle(0, 0, _width, _hight);
			BitmapData bmpData = bmp.LockBits(rect,
			                                  ImageLockMode.ReadWrite,
			                                  PixelFormat.Format32bppArgb);
			IntPtr ptr = bmpData.Scan0;
			
			Marshal.Copy(rgbValues, 0, ptr, rgbValues.Length);
			bmp.UnlockBits(bmpData);
			
			return bmp;
		}
		
	}
}
