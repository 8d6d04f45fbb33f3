/*
 * Keeps thirteen settings in private fields, each exposed by a public property that reads or
 * writes it as is, with no checks or conversion. Because the class is serializable, an instance
 * can be saved and restored whole; nothing here computes with the values, and no call order is
 * required.
 */
using System;
using System.Windows.Forms;

namespace com.bridenia.iAG
{
    /// <summary>
    /// 	キャリブレーションパラメータ格納クラス
    /// </summary>
	[Serializable()]

	public class CalibrationParameter
	{
		/// <summary>
		/// Serialization records these private fields by name, so renaming or removing one changes
		/// the saved form and earlier saved data may no longer load.
		/// </summary>
		private	int	rotateAngle256;
		private	double  raPlusSpeed;
		private	double  raMinusSpeed;
		private	double  decPlusSpeed;
		private	double  decMinusSpeed;
		private	bool	isDecPlusDisable;
		private	bool	isDecMinusDisble;
		private	int	sigma256;
		private	double	thresholdPixel;
		private	int	thresholdPixelPlus256;
		private	int	thresholdPixelMinus256;
		private	bool	isRaReverse;
		private	bool	isDecReverse;
		#region　プロパティ
		/// <summary>
		/// No setter checks its value: negative, zero or NaN values are kept unchanged, so any
		/// range limits must be enforced by callers.
		/// </summary>
		public int RotateAngle256 {
		 	set { rotateAngle256 = value; }
			get { return rotateAngle256; }
		}
		public double RaPlusSpeed {
		 	set { raPlusSpeed = value; }
			get { return raPlusSpeed; }
		}
		public double RaMinusSpeed {
		 	set { raMinusSpeed = value; }
			get { return raMinusSpeed; }
		}
		public double DecPlusSpeed {
		 	set { decPlusSpeed = value; }
			get { return decPlusSpeed; }
		}
		public double DecMinusSpeed {
		 	set { decMinusSpeed = value; }
			get { return decMinusSpeed; }
		}
		public int Sigma256 {
		 	set { sigma256 = value; }
			get { return sigma256; }
		}
		public double  ThresholdPixel {
		 	set { thresholdPixel = value; }
			get { return thresholdPixel; }
		}
		public int ThresholdPixelPlus256 {
		 	set { thresholdPixelPlus256 = value; }
			get { return thresholdPixelPlus256; }
		}
		public int ThresholdPixelMinus256 {
		 	set { thresholdPixelMinus256 = value; }
			get { return thresholdPixelMinus256; }
		}
		public bool IsDecPlusDisable {
		 	set { isDecPlusDisable = value; }
			get { return isDecPlusDisable; }
		}
		public bool IsDecMinusDisble {
		 	set { isDecMinusDisble = value; }
			get { return isDecMinusDisble; }
		}
		public bool IsRaReverse {
		 	set { isRaReverse = value; }
			get { return isRaReverse; }
		}
		public bool IsDecReverse {
		 	set { isDecReverse = value; }
			get { return isDecReverse; }
		}
		#endregion
	}
}
