/*
 * Asks for a number of shuffle turns in a spin box preset to 100. OK and Cancel close it with
 * their dialog results, and Value then gives the count as an int.
 */
namespace HogeHogeCube
{
	/// <summary>
	/// シャッフルする回数を入力するダイアログ
	/// </summary>
	public class FormShuffleNInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTimes;
		private System.Windows.Forms.NumericUpDown numericTimes;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public FormShuffleNInput()
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// The count runs from 0, which shuffles nothing, to 1000; typed numbers outside are brought
		/// back into that range.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelTimes = new System.Windows.Forms.Label();
			this.numericTimes = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			// 
			// labelTimes
			// 
			this.labelTimes.Location = new System.Drawing.Point(12, 14);
			this.labelTimes.Size = new System.Drawing.Size(120, 16);
			this.labelTimes.Text = "回数(&T):";
			// 
			// numericTimes
			// 
			this.numericTimes.Location = new System.Drawing.Point(140, 12);
			this.numericTimes.Size = new System.Drawing.Size(80, 19);
			this.numericTimes.Maximum = 1000;
			this.numericTimes.Value = 100;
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
			// FormShuffleNInput
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(232, 79);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelTimes,
																		  this.numericTimes,
																		  this.buttonOK,
																		  this.buttonCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormShuffleNInput";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "回数を指定してシャッフル";
		}
		#endregion

		public int Value {
			get {return (int)numericTimes.Value;}
		}
	}
}
