namespace Contracts
{
	using System;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;
	using Sony.mxf2dpx;

	/// <summary>
	/// The conversion dialog. Each Convert runs one conversion thread and shows the dialog modally
	/// until the thread has finished; the message shows the frames done. Cancel stops the conversion
	/// through the progress delegate, and an error is shown once the conversion has returned. The
	/// worker thread only sets fields, which a timer on the dialog's own thread reads.
	/// </summary>
	public class ConvertDialog : MXFMediaPlayer.CancelDialog
	{
		private readonly Form parent_;
		private readonly ManualResetEvent finished_ = new ManualResetEvent(false);
		private readonly System.Windows.Forms.Timer timer_ = new System.Windows.Forms.Timer();
		private volatile bool cancelled_;
		private long done_;
		private long total_;
		private string error_;
		private string message_;

		public ConvertDialog(Form parent) : base(CentreOf(parent))
		{
			parent_ = parent;
			Canceled += delegate { cancelled_ = true; };
			timer_.Interval = 100;
			timer_.Tick += OnTick;
		}

		private static Point CentreOf(Form parent)
		{
			Rectangle area = parent != null ? parent.Bounds : Screen.PrimaryScreen.WorkingArea;
			return new Point(area.Left + area.Width / 2, area.Top + area.Height / 2);
		}

		public void Convert(string mxfPath, ref DPXFilenameExt dpxFilename, bool overwrite, ref MXF2DPXControlExt control, long inFrame, long outFrame)
		{
			Run(new MXF2DPXConvertMXFThread(mxfPath, dpxFilename, overwrite, control, inFrame, outFrame, OnProgress, OnError, OnFinished));
		}

		public void Convert(string mxfPath, string outPath, bool overwrite, MXF2DPXControlExt control, long inFrame, long outFrame)
		{
			Run(new MXF2MXFConvertMXFThread(mxfPath, outPath, overwrite, control, inFrame, outFrame, OnProgress, OnError, OnFinished));
		}

		private void Run(ConvertMXFThread thread)
		{
			message_ = Controls[StringTable.GetString444()].Text;
			thread.Start();
			timer_.Start();
			ShowDialog(parent_);
			timer_.Stop();
			// However the dialog was closed, the conversion stops at its next frame.
			cancelled_ = true;
			finished_.WaitOne();
			if (error_ != null)
			{
				MessageBox.Show(parent_, error_, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void OnTick(object sender, EventArgs e)
		{
			Controls[StringTable.GetString444()].Text = message_ + Environment.NewLine
				+ Interlocked.Read(ref done_) + " / " + Interlocked.Read(ref total_);
			if (finished_.WaitOne(0))
			{
				DialogResult = DialogResult.OK;
			}
		}

		private bool OnProgress(long framesDone, long framesTotal)
		{
			Interlocked.Exchange(ref total_, framesTotal);
			Interlocked.Exchange(ref done_, framesDone);
			return !cancelled_;
		}

		private void OnError(int errorCode, string message)
		{
			if (error_ == null)
			{
				error_ = message;
			}
		}

		private void OnFinished()
		{
			finished_.Set();
		}
	}
}
