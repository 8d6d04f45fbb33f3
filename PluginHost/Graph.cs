/*
 * Declares the contracts for two kinds of plugin: a graph plugin that draws into a PictureBox it
 * receives in Activate, and a processing filter that is given RA and DEC input values and exposes
 * output values. Both take the host in Initialize and expose an InterfaceVersion and ShowConfig.
 * DrawStatus is passed with a draw call to indicate the kind of sample being drawn.
 */
using System.Windows.Forms;
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG.Graph
{
	public enum DrawStatus
	{
		NORMAL,
		SKIP,
		LOST,
		No
	}

	public interface IGraphPlugin
	{
		string Name { get; }
		string FullName { get; }
		string Explanation { get; }
		string SettingInfo { get; }
		int InterfaceVersion { get; }
		void Initialize(IiAGPluginHost host);
		void Activate(PictureBox pictureBox);
		void Inactivate();
		void Clear();
		void Start();
		void Stop();
		void Draw(DrawStatus drawStatus);
		void Draw(long dx256, long dy256, int raCorrectTime, int decCorrectTime);
		void Draw(long dx256, long dy256, int raCorrectTime, int decCorrectTime, DrawStatus drawStatus);
		/// <summary>
		/// This is the widest overload; it adds a second pair of offsets, for the control values,
		/// to the overload that comes before it.
		/// </summary>
		void Draw(long dx256, long dy256, int raCorrectTime, int decCorrectTime, long dx256Control, long dy256Control, DrawStatus drawStatus);
		bool IsRaReverse { get; set; }
		bool IsDecReverse { get; set; }
		void NoticeStatus(int flag);
		void NoticeSpeed(double raPlus, double raMinus, double decPlus, double decMinus);
		void NoticeMatrix(byte[] bmp);
		void ShowConfig();
	}
}

namespace com.bridenia.iAG.ProcessingFilter
{
	/// <summary>
	/// A filter is switched on or off per axis through IsEnableRA and IsEnableDEC, and it gets
	/// control magnitudes back through the NoticeControl methods.
	/// </summary>
	public interface IProcessingFilterPlugin
	{
		string Name { get; }
		string FullName { get; }
		string SettingInfo { get; }
		int InterfaceVersion { get; }
		void Initialize(IiAGPluginHost host);
		void Activate();
		void Inactivate();
		void Refresh();
		void Predict();
		void Correct();
		long InputRAValue { get; set; }
		long InputDECValue { get; set; }
		long OutputRAValue { get; }
		long OutputDECValue { get; }
		bool IsSkip { get; set; }
		bool IsEnableRA { get; set; }
		bool IsEnableDEC { get; set; }
		int StDev256 { get; set; }
		void NoticeControlRa(int magRa);
		void NoticeControlDec(int magDec);
		void ShowConfig();
	}
}
