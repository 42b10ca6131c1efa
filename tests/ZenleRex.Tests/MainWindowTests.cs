using System.Linq;
using System.Windows.Forms;
using Crownwood.Magic.Menus;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine;
using Xunit;

namespace ZenleRex.Tests
{
	public class MainWindowTests
	{
		/// <summary>
		/// The window as Main starts it: its menus hold commands that run their handlers.
		/// </summary>
		[Fact]
		public void MenuCommandsRunTheirHandlers()
		{
			TaxEngineNLS.InitMsg();
			ApplicationStorage.RegisterNetfileIco();
			using (global::ZenleRex.ZenleRex window = new global::ZenleRex.ZenleRex(new string[0]))
			{
				window.Show();
				MenuControl menu = window.Controls.OfType<MenuControl>().Single();
				Assert.Equal(5, menu.MenuCommands.Count);	// File, Edit, Tools, Window, Help

				// Window > language: French, then back to English.
				MenuCommand language = menu.MenuCommands[3].MenuCommands[1];
				language.MenuCommands[1].PerformClick();
				Assert.Equal(TaxFormLanguage.French, global::ZenleRex.ZenleRex.taxFormLanguage);
				Assert.True(language.MenuCommands[1].Checked);
				Assert.False(language.MenuCommands[0].Checked);
				language.MenuCommands[0].PerformClick();
				Assert.Equal(TaxFormLanguage.English, global::ZenleRex.ZenleRex.taxFormLanguage);

				// Help > Help shows the help tab; Help > Register shows the register box.
				menu.MenuCommands[4].MenuCommands[0].PerformClick();
				Assert.IsType<HelpControl>(window.Controls.OfType<Crownwood.Magic.Controls.TabControl>().Single().SelectedTab.Controls[0]);
				WindowReturnTests.Answer<Payment>(() => menu.MenuCommands[4].MenuCommands[2].PerformClick(), box => box.Close());

				// Help > About opens the about box.
				menu.MenuCommands[4].MenuCommands[5].PerformClick();
				Form about = Application.OpenForms.Cast<Form>().Single(f => f is HelpAbout);
				about.Close();
			}
		}
	}
}
