/*
 * Shows fixed play instructions; the one OK button is both accept and cancel button, so Enter and
 * Escape both close it.
 */
namespace HogeHogeCube
{
	/// <summary>
	/// 遊び方を説明するダイアログ
	/// </summary>
	public class FormHelp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelHelp;
		private System.Windows.Forms.Button buttonOK;

		public FormHelp()
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード 
		private void InitializeComponent()
		{
			this.labelHelp = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			// 
			// labelHelp
			// 
			this.labelHelp.Location = new System.Drawing.Point(12, 12);
			this.labelHelp.Size = new System.Drawing.Size(376, 136);
			this.labelHelp.Text = "「ゲーム」メニューで大きさを選ぶと、キューブが展開図で表示され、シャッフルされます。\r\n\r\n"
				+ "・面をクリックすると、その面が中央に来ます。\r\n"
				+ "・四隅の矢印をクリックすると、全体の向きが回ります。\r\n"
				+ "・面の上を横にドラッグするとその行が左右に、縦にドラッグするとその列が上下に回ります。\r\n\r\n"
				+ "すべての面の色をそろえてください。";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(313, 156);
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			// 
			// FormHelp
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(400, 191);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelHelp,
																		  this.buttonOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormHelp";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ヘルプ";
		}
		#endregion
	}
}
