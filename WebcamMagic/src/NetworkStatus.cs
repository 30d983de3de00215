/*
 * Shows three network status strings from globals in a fixed tool window, read once at
 * construction and stacked status3, status2, status1 from top down.
 */
using System;

namespace WebcamMagic{
	public class NetworkStatus : System.Windows.Forms.Form{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label_status3;
		private System.Windows.Forms.Label label_status2;
		private System.Windows.Forms.Label label_status1;
		
		public NetworkStatus()	{
			InitializeComponent();
			// Must follow InitializeComponent, which creates the labels; the text is set once here
			// and nothing in this form updates it.
			label_status1.Text = globals.statusNetwork1;
			label_status2.Text = globals.statusNetwork2;
			label_status3.Text = globals.statusNetwork3;
		}
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent(){
			this.label_status3 = new System.Windows.Forms.Label();
			this.label_status2 = new System.Windows.Forms.Label();
			this.label_status1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_status3
			// 
			this.label_status3.Location = new System.Drawing.Point(0, 0);
			this.label_status3.Name = "label_status3";
			this.label_status3.Size = new System.Drawing.Size(424, 23);
			this.label_status3.TabIndex = 2;
			this.label_status3.Text = "label1";
			// 
			// label_status2
			// 
			this.label_status2.Location = new System.Drawing.Point(0, 24);
			this.label_status2.Name = "label_status2";
			this.label_status2.Size = new System.Drawing.Size(424, 40);
			this.label_status2.TabIndex = 3;
			this.label_status2.Text = "label2";
			// 
			// label_status1
			// 
			this.label_status1.Location = new System.Drawing.Point(0, 64);
			this.label_status1.Name = "label_status1";
			this.label_status1.Size = new System.Drawing.Size(424, 72);
			this.label_status1.TabIndex = 4;
			this.label_status1.Text = "label3";
			// 
			// NetworkStatus
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(426, 144);
			this.Controls.Add(this.label_status1);
			this.Controls.Add(this.label_status2);
			this.Controls.Add(this.label_status3);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "NetworkStatus";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Network Status";
			this.ResumeLayout(false);

		}
	}
}
