/*
 * Main window of the game. A start menu item builds a CubeManager of size 3, 4, 5 or a size typed
 * into a dialog, paints it solved and then shuffles it, redrawing after every turn. A left press
 * records the anchor point in CubeManager. On release, CubeManager decides whether anything
 * changed, and if so the form redraws its offscreen bitmap and repaints at once. Paint only copies
 * that bitmap; the background is filled only while no game exists.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace HogeHogeCube
{
	///	<summary>
	///	AppHogeHogeCube の概要の説明です。
	///	</summary>
	public class AppHogeHogeCube : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItemFile;
		private System.Windows.Forms.MenuItem menuItemFileExit;
		private System.Windows.Forms.MenuItem menuItemGame;
		private System.Windows.Forms.MenuItem menuItemGame3;
		private System.Windows.Forms.MenuItem menuItemGame4;
		private System.Windows.Forms.MenuItem menuItemGame5;
		private System.Windows.Forms.MenuItem menuItemGameN;
		private System.Windows.Forms.MenuItem menuItemGameShuffle;
		private System.Windows.Forms.MenuItem menuItemGameShuffleN;
		private System.Windows.Forms.MenuItem menuItemGameSep1;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemHelpHelp;
		private System.Windows.Forms.MenuItem menuItemHelpVersion;

		/// <summary>
		/// Number of random turns made on each new game and by the plain shuffle menu item.
		/// </summary>
		private static readonly int ShuffleTimes = 100;
		private CubeManager		m_cube;
		private Brush			m_brushBack;
		private System.ComponentModel.Container components = null;

		public AppHogeHogeCube()
		{
			InitializeComponent();
			// The brush uses the form's designer colour and is used only by OnPaintBackground
			// before a game exists.
			m_brushBack = new SolidBrush(BackColor);
			// This must follow InitializeComponent, which sets 634x435. It replaces that size with
			// the full map for the largest cube, 651x489, so the offscreen bitmap and the client
			// area have the same size.
			ClientSize = new Size(CubeManager.ScreenWidth, CubeManager.ScreenHeight);
		}

		///	<summary>
		///	使用されているリソースに後処理を実行します。
		///	</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		///	<summary>
		///	デザイナ サポートに必要なメソッドです。このメソッドの内容を
		///	コード エディタで変更しないでください。
		///	</summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AppHogeHogeCube));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItemFile = new System.Windows.Forms.MenuItem();
			this.menuItemFileExit = new System.Windows.Forms.MenuItem();
			this.menuItemGame = new System.Windows.Forms.MenuItem();
			this.menuItemGame3 = new System.Windows.Forms.MenuItem();
			this.menuItemGame4 = new System.Windows.Forms.MenuItem();
			this.menuItemGame5 = new System.Windows.Forms.MenuItem();
			this.menuItemGameN = new System.Windows.Forms.MenuItem();
			this.menuItemGameSep1 = new System.Windows.Forms.MenuItem();
			this.menuItemGameShuffle = new System.Windows.Forms.MenuItem();
			this.menuItemGameShuffleN = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemHelpHelp = new System.Windows.Forms.MenuItem();
			this.menuItemHelpVersion = new System.Windows.Forms.MenuItem();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemFile,
																					 this.menuItemGame,
																					 this.menuItemHelp});
			// 
			// menuItemFile
			// 
			this.menuItemFile.Index = 0;
			this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemFileExit});
			this.menuItemFile.Text = "ファイル(&F)";
			// 
			// menuItemFileExit
			// 
			this.menuItemFileExit.Index = 0;
			this.menuItemFileExit.Shortcut = System.Windows.Forms.Shortcut.AltF4;
			this.menuItemFileExit.Text = "終了(&X)";
			this.menuItemFileExit.Click += new System.EventHandler(this.menuItemFileExit_Click);
			// 
			// menuItemGame
			// 
			this.menuItemGame.Index = 1;
			this.menuItemGame.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemGame3,
																						  this.menuItemGame4,
																						  this.menuItemGame5,
																						  this.menuItemGameN,
																						  this.menuItemGameSep1,
																						  this.menuItemGameShuffle,
																						  this.menuItemGameShuffleN});
			this.menuItemGame.Text = "ゲーム(&G)";
			// 
			// menuItemGame3
			// 
			this.menuItemGame3.Index = 0;
			this.menuItemGame3.Text = "3×3で開始(&3)";
			this.menuItemGame3.Click += new System.EventHandler(this.menuItemGame3_Click);
			// 
			// menuItemGame4
			// 
			this.menuItemGame4.Index = 1;
			this.menuItemGame4.Text = "4×4で開始(&4)";
			this.menuItemGame4.Click += new System.EventHandler(this.menuItemGame4_Click);
			// 
			// menuItemGame5
			// 
			this.menuItemGame5.Index = 2;
			this.menuItemGame5.Text = "5×5で開始(&5)";
			this.menuItemGame5.Click += new System.EventHandler(this.menuItemGame5_Click);
			// 
			// menuItemGameN
			// 
			this.menuItemGameN.Index = 3;
			this.menuItemGameN.Text = "任意のサイズで開始(&N)...";
			this.menuItemGameN.Click += new System.EventHandler(this.menuItemGameN_Click);
			// 
			// menuItemGameSep1
			// 
			this.menuItemGameSep1.Index = 4;
			this.menuItemGameSep1.Text = "-";
			// 
			// menuItemGameShuffle
			// 
			this.menuItemGameShuffle.Enabled = false;
			this.menuItemGameShuffle.Index = 5;
			this.menuItemGameShuffle.Text = "シャッフル(&S)";
			this.menuItemGameShuffle.Click += new System.EventHandler(this.menuItemGameShuffle_Click);
			// 
			// menuItemGameShuffleN
			// 
			this.menuItemGameShuffleN.Enabled = false;
			this.menuItemGameShuffleN.Index = 6;
			this.menuItemGameShuffleN.Text = "回数を指定してシャッフル(&T)...";
			this.menuItemGameShuffleN.Click += new System.EventHandler(this.menuItemGameShuffleN_Click);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 2;
			this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemHelpHelp,
																						 this.menuItemHelpVersion});
			this.menuItemHelp.Text = "ヘルプ(&H)";
			// 
			// menuItemHelpHelp
			// 
			this.menuItemHelpHelp.Index = 0;
			this.menuItemHelpHelp.Text = "ヘルプ(&H)...";
			this.menuItemHelpHelp.Click += new System.EventHandler(this.menuItemHelpHelp_Click);
			// 
			// menuItemHelpVersion
			// 
			this.menuItemHelpVersion.Index = 1;
			this.menuItemHelpVersion.Text = "バージョン情報(&A)...";
			this.menuItemHelpVersion.Click += new System.EventHandler(this.menuItemHelpVersion_Click);
			// 
			// AppHogeHogeCube
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(634, 435);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.Name = "AppHogeHogeCube";
			this.Text = "ほげほげキューブ オールマイティー";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RubicsCube_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RubicsCube_MouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.AppHogeHogeCube_Paint);

		}
		#endregion

		///	<summary>
		///	アプリケーションのメイン エントリ ポイントです。
		///	</summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new AppHogeHogeCube());
		}

		private void RubicsCube_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				if (m_cube != null) {
					m_cube.onMouseDown(e.X, e.Y);
				}
				// Capturing the mouse makes the matching MouseUp arrive even when the button is
				// released outside the form.
				Capture = true;
			}
		}

		private void RubicsCube_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				Capture = false;
				if (m_cube != null) {
					// onMouseUp returns true only when the view or the cells changed, so a plain
					// miss costs no redraw; Update forces the repaint before the handler returns.
					if (m_cube.onMouseUp(e.X, e.Y)) {
						m_cube.draw();
						Invalidate();
						Update();
					}
				}
			}
		}

		private void AppHogeHogeCube_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (m_cube != null) {
				e.Graphics.DrawImage(m_cube.Buffer, 0, 0);
			}
		}

		/// <summary>
		/// Once a cube exists the erase step is skipped, because Paint covers the whole client area
		/// with a bitmap of the same size.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
		{
			if (m_cube == null) {
				pevent.Graphics.FillRectangle(m_brushBack, 0, 0, Width, Height);
			}
		}

		private void menuItemFileExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void menuItemGame3_Click(object sender, System.EventArgs e)
		{
			start(3);
		}

		private void menuItemGame4_Click(object sender, System.EventArgs e)
		{
			start(4);
		}

		private void menuItemGame5_Click(object sender, System.EventArgs e)
		{
			start(5);
		}

		private void menuItemGameN_Click(object sender, System.EventArgs e)
		{
			FormGameNInput frm = new FormGameNInput();
			if (frm.ShowDialog(this) == DialogResult.OK) {
				start(frm.Value);
			}
		}

		private void menuItemGameShuffle_Click(object sender, System.EventArgs e)
		{
			shuffle(ShuffleTimes);
		}

		private void menuItemGameShuffleN_Click(object sender, System.EventArgs e)
		{
			FormShuffleNInput frm = new FormShuffleNInput();
			if (frm.ShowDialog(this) == DialogResult.OK) {
				shuffle(frm.Value);
			}
		}

		/// <summary>
		/// Replaces any running game. The first repaint shows the solved cube before the shuffle
		/// turns begin, and the shuffle items are enabled only here because shuffle needs m_cube to
		/// be set.
		/// </summary>
		private void start(int size)
		{
			m_cube = new CubeManager(size);
			Invalidate();
			Update();
			shuffle(ShuffleTimes);
			menuItemGameShuffle.Enabled = true;
			menuItemGameShuffleN.Enabled = true;
		}

		/// <summary>
		/// Each turn is drawn and repainted synchronously, so the turns appear one by one; n of
		/// zero or less does nothing.
		/// </summary>
		private void shuffle(int n)
		{
			for (int i = 0; i < n; i++) {
				m_cube.shuffle();
				m_cube.draw();
				Invalidate();
				Update();
			}
		}

		private void menuItemHelpHelp_Click(object sender, System.EventArgs e)
		{
			new FormHelp().ShowDialog(this);
		}

		private void menuItemHelpVersion_Click(object sender, System.EventArgs e)
		{
			new FormVersion().ShowDialog(this);
		}
	}
}
