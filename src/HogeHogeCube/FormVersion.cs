/*
 * Shows the program name and its version in two labels; the single OK button is both accept and
 * cancel button, so Enter or Escape closes it.
 */
namespace HogeHogeCube
{
	/// <summary>
	/// プログラムの名前とバージョンを表示するダイアログ
	/// </summary>
	public class FormVersion : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Button buttonOK;

		/// <summary>
		/// The version is read from this assembly, so it always matches the build.
		/// </summary>
		public FormVersion()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates the label that the designer code
			// leaves empty.
			labelVersion.Text = "バージョン " + typeof(FormVersion).Assembly.GetName().Version;
		}

		#region Windows フォーム デザイナで生成されたコード 
		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(12, 12);
			this.labelName.Size = new System.Drawing.Size(256, 16);
			this.labelName.Text = "ほげほげキューブ オールマイティー";
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(12, 36);
			this.labelVersion.Size = new System.Drawing.Size(256, 16);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(193, 64);
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			// 
			// FormVersion
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(280, 99);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelName,
																		  this.labelVersion,
																		  this.buttonOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVersion";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "バージョン情報";
		}
		#endregion
	}
}
