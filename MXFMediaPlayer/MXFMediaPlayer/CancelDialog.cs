/*
 * Shows a small top-most dialog with a caption, a message and a Cancel button, centred on a given
 * point. The caption and message are set through IMessageDialog. A Cancel click sets the dialog
 * result and raises the base class's canceled notification.
 */
namespace MXFMediaPlayer
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class CancelDialog : Contracts.CancelDialogBase, Contracts.IMessageDialog
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label label;

		public CancelDialog(Point pointToCenterOn) : base()
		{
			InitializeComponent();

			// Centring uses the size set by InitializeComponent, so this must follow that call;
			// the designer keeps its own position.
			if (!DesignMode)
			{
				this.Left = pointToCenterOn.X - this.Width / 2;
				this.Top = pointToCenterOn.Y - this.Height / 2;
			}

			this.buttonCancel.Focus();
		}
		void Contracts.IMessageDialog.SetCaption(string caption)
		{
			this.Text = caption;
		}
		void Contracts.IMessageDialog.SetMessage(string message)
		{
			this.label.Text = message;
		}
		/// <summary>
		/// The button already carries DialogResult.Cancel, and setting it here as well makes a
		/// modal dialog close before the base class is notified.
		/// </summary>
		private void OnCancelButtonClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			base.OnCanceled( new System.EventArgs() );
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CancelDialog));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.label = new System.Windows.Forms.Label();
			this.SuspendLayout();

			this.buttonCancel.AccessibleDescription = null;
			this.buttonCancel.AccessibleName = null;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.BackColor = System.Drawing.Color.Gray;
			this.buttonCancel.BackgroundImage = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = null;
			this.buttonCancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancelButtonClick);

			this.label.AccessibleDescription = null;
			this.label.AccessibleName = null;
			resources.ApplyResources(this.label, StringTable.GetString444());
			this.label.Font = null;
			this.label.Name = StringTable.GetString444();

			this.AcceptButton = this.buttonCancel;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DimGray;
			this.BackgroundImage = null;
			this.CausesValidation = false;
			this.ControlBox = false;
			this.Controls.Add(this.label);
			this.Controls.Add(this.buttonCancel);
			this.Font = null;
			this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.GetString791();
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
