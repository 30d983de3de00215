/*
 * A form that hosts one 320×240 capture control; MainForm makes one per local camera and drives
 * the control directly through the public axVideoCapX field to choose a device and save frames.
 */
using System;
using System.Windows.Forms;

namespace WebcamMagic
{
	/// <summary>
	/// Holds the capture control of one local camera.
	/// </summary>
	public class dxcapture : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		public AxVIDEOCAPXLib.AxVideoCapX axVideoCapX;

		public dxcapture()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// BeginInit and EndInit bracket the control's setup.
		/// </summary>
		private void InitializeComponent()
		{
			this.axVideoCapX = new AxVIDEOCAPXLib.AxVideoCapX();
			((System.ComponentModel.ISupportInitialize)(this.axVideoCapX)).BeginInit();
			this.SuspendLayout();
			// 
			// axVideoCapX
			// 
			this.axVideoCapX.ContainingControl = this;
			this.axVideoCapX.Enabled = true;
			this.axVideoCapX.Location = new System.Drawing.Point(0, 0);
			this.axVideoCapX.Name = "axVideoCapX";
			this.axVideoCapX.Size = new System.Drawing.Size(320, 240);
			this.axVideoCapX.TabIndex = 0;
			// 
			// dxcapture
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(320, 240);
			this.Controls.Add(this.axVideoCapX);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "dxcapture";
			this.ShowInTaskbar = false;
			this.Text = "dxcapture";
			((System.ComponentModel.ISupportInitialize)(this.axVideoCapX)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
