/*
 * Asks for a cube size in a spin box bounded by CubeManager's size range and preset to 3. OK and
 * Cancel close it with their dialog results, and Value then gives the chosen size as an int.
 */
namespace HogeHogeCube
{
	/// <summary>
	/// 任意のサイズで開始するときに、キューブの大きさを入力するダイアログ
	/// </summary>
	public class FormGameNInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelSize;
		private System.Windows.Forms.NumericUpDown numericSize;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public FormGameNInput()
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// The size can only be chosen from CubeManager.MinSize to MaxSize; typed numbers outside
		/// are brought back into that range.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelSize = new System.Windows.Forms.Label();
			this.numericSize = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			// 
			// labelSize
			// 
			this.labelSize.Location = new System.Drawing.Point(12, 14);
			this.labelSize.Size = new System.Drawing.Size(120, 16);
			this.labelSize.Text = "大きさ(&S) (" + CubeManager.MinSize + "～" + CubeManager.MaxSize + "):";
			// 
			// numericSize
			// 
			this.numericSize.Location = new System.Drawing.Point(140, 12);
			this.numericSize.Size = new System.Drawing.Size(80, 19);
			this.numericSize.Minimum = CubeManager.MinSize;
			this.numericSize.Maximum = CubeManager.MaxSize;
			this.numericSize.Value = 3;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(64, 44);
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(145, 44);
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "キャンセル";
			// 
			// FormGameNInput
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(232, 79);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelSize,
																		  this.numericSize,
																		  this.buttonOK,
																		  this.buttonCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormGameNInput";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "任意のサイズで開始";
		}
		#endregion

		public int Value {
			get {return (int)numericSize.Value;}
		}
	}
}
