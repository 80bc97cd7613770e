/*
 * Checks BaseDialog's About link through a RenameDialog subclass that turns ShowAbout on and
 * counts AboutClicked events. The link is found as the only LinkLabel one level below the form's
 * own controls. A click is simulated by calling LinkLabel's protected OnLinkClicked through
 * reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelsavel.Framework.UI.WindowsForms;
using Xunit;

namespace Framework.Tests
{
	// The WinForms dialog base of 008, 023 and 025 runs under Mono and Xvfb.
	public class WinFormsBaseDialogTests
	{
		class RenameDialog : BaseDialog
		{
			public int AboutShown;
			public RenameDialog()
			{
				ShowAbout = true;
				AboutClicked += (s, e) => AboutShown++;
			}
		}

		/// <summary>
		/// Only children of the top-level controls are searched; Single throws if there is no
		/// LinkLabel or more than one.
		/// </summary>
		private static LinkLabel AboutLink(Form dialog) =>
			dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<LinkLabel>().Single();

		[Fact]
		public void AboutLinkRaisesAboutClickedAndHidesWithShowAbout()
		{
			using (var dialog = new RenameDialog())
			{
				dialog.Show();
				var link = AboutLink(dialog);
				Assert.True(link.Visible);

				typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
				Assert.Equal(1, dialog.AboutShown);

				// Turning ShowAbout off hides the same link instance, while ShowCopyright stays
				// true.
				dialog.ShowAbout = false;
				Assert.False(link.Visible);
				Assert.True(dialog.ShowCopyright);
			}
		}
	}
}
