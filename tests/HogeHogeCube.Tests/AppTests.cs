/*
 * Drives the main window through its menu items, picked by position, and checks their enabled
 * states, the dialog texts and the drawn pixels. withDialog answers modal dialogs from a timer
 * while the click waits in the modal loop. enter types into a dialog's single spin box and presses
 * accept. picture and pixels turn the client area into strings that can be compared.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HogeHogeCube;
using Xunit;

/// <summary>
/// Uses the main window through its menus; needs an X display (xvfb-run).
/// </summary>
public class AppTests
{
	/// <summary>
	/// Clicks a menu item whose dialog is modal; answer gets the dialog once it is shown and must
	/// close it.
	/// </summary>
	private static void withDialog(MenuItem item, Action<Form> answer)
	{
		// A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal loop
		// that the click enters.
		using (Timer timer = new Timer()) {
			timer.Interval = 50;
			timer.Tick += (s, e) => {
				// Stop comes before answer so that later ticks cannot answer the same dialog
				// again.
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (dialog != null) {
					timer.Stop();
					answer(dialog);
				}
			};
			timer.Start();
			item.PerformClick();
		}
	}

	private static void enter(Form dialog, string text)
	{
		dialog.Controls.OfType<NumericUpDown>().Single().Text = text;
		dialog.AcceptButton.PerformClick();
	}

	private static Bitmap picture(Form app)
	{
		Bitmap bmp = new Bitmap(app.ClientSize.Width, app.ClientSize.Height);
		app.DrawToBitmap(bmp, new Rectangle(Point.Empty, app.ClientSize));
		return bmp;
	}

	private static string pixels(Bitmap bmp)
	{
		// Samples an 80 by 60 grid every 8 pixels, so i = 81 reads (8, 8); the client area must
		// reach (632, 472), or GetPixel throws.
		return string.Concat(Enumerable.Range(0, 80 * 60).Select(i => bmp.GetPixel(i % 80 * 8, i / 80 * 8).ToArgb()));
	}

	[Fact]
	public void StartOpensTheWindowWithItsMenus()
	{
		using (AppHogeHogeCube app = new AppHogeHogeCube()) {
			Assert.Equal(32, app.Icon.Width);
			Assert.Equal("ほげほげキューブ オールマイティー", app.Text);
			Assert.Equal(new[] {"ファイル(&F)", "ゲーム(&G)", "ヘルプ(&H)"}, app.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
			// The two shuffle items stay disabled until a game has started.
			Assert.False(app.Menu.MenuItems[1].MenuItems[5].Enabled || app.Menu.MenuItems[1].MenuItems[6].Enabled);
		}
	}

	[Fact]
	public void GameMenuStartsAGameOfTheChosenSize()
	{
		using (AppHogeHogeCube app = new AppHogeHogeCube()) {
			Menu game = app.Menu.MenuItems[1];
			app.Show();
			withDialog(game.MenuItems[3], dialog => dialog.CancelButton.PerformClick());
			Assert.False(game.MenuItems[5].Enabled);
			game.MenuItems[0].PerformClick();
			Assert.True(game.MenuItems[5].Enabled && game.MenuItems[6].Enabled);
			// After the first game item, (110, 60) is drawn on while (240, 130) is still gray; a
			// size of 7 covers that point too.
			Assert.NotEqual(Color.Gray.ToArgb(), picture(app).GetPixel(110, 60).ToArgb());
			Assert.Equal(Color.Gray.ToArgb(), picture(app).GetPixel(240, 130).ToArgb());
			withDialog(game.MenuItems[3], dialog => enter(dialog, "7"));
			Assert.NotEqual(Color.Gray.ToArgb(), picture(app).GetPixel(240, 130).ToArgb());
		}
	}

	[Fact]
	public void ShuffleMenusTurnTheCubeTheGivenNumberOfTimes()
	{
		using (AppHogeHogeCube app = new AppHogeHogeCube()) {
			Menu game = app.Menu.MenuItems[1];
			app.Show();
			game.MenuItems[2].PerformClick();
			string before = pixels(picture(app));
			// Zero turns must leave the picture as it was, while three must change it.
			withDialog(game.MenuItems[6], dialog => enter(dialog, "0"));
			Assert.Equal(before, pixels(picture(app)));
			withDialog(game.MenuItems[6], dialog => enter(dialog, "3"));
			Assert.NotEqual(before, pixels(picture(app)));
			before = pixels(picture(app));
			game.MenuItems[5].PerformClick();
			Assert.NotEqual(before, pixels(picture(app)));
		}
	}

	[Fact]
	public void HelpAndVersionDialogsCloseWithTheirButton()
	{
		using (AppHogeHogeCube app = new AppHogeHogeCube()) {
			string text = "";
			app.Show();
			foreach (MenuItem item in app.Menu.MenuItems[2].MenuItems) {
				withDialog(item, dialog => {
					text += string.Concat(dialog.Controls.Cast<Control>().Select(c => c.Text));
					dialog.AcceptButton.PerformClick();
				});
			}
			Assert.Contains("ドラッグ", text);
			Assert.Contains("ほげほげキューブ オールマイティー", text);
			Assert.Contains(typeof(AppHogeHogeCube).Assembly.GetName().Version.ToString(), text);
		}
	}

	[Fact]
	public void ExitClosesTheWindow()
	{
		// No using block: the exit item must dispose the window itself.
		AppHogeHogeCube app = new AppHogeHogeCube();
		app.Show();
		app.Menu.MenuItems[0].MenuItems[0].PerformClick();
		Assert.True(app.IsDisposed);
	}

	[Fact]
	public void InputDialogsKeepTheirNumbersInRange()
	{
		// The dialogs are never shown; 11, 1 and -3 lie past the ends of the ranges and must be
		// clamped.
		FormGameNInput large = new FormGameNInput(), small = new FormGameNInput();
		FormShuffleNInput times = new FormShuffleNInput();
		enter(large, "11");
		enter(small, "1");
		enter(times, "-3");
		Assert.Equal(CubeManager.MaxSize, large.Value);
		Assert.Equal(CubeManager.MinSize, small.Value);
		Assert.Equal(0, times.Value);
	}
}
