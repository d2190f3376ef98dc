/*
 * Button 500 asks for window 8382, which no loaded window has, so the manager logs and page 8386
 * stays active; button 502 activates 8383.
 */
using MediaPortal.GUI.Library;
using Xunit;

namespace GuiControlsDemo.Tests
{
  public class NavigationTests
  {
    [Fact]
    public void PlaylistButtonBringsUpThePlaylistPageAndOverviewWithNoWindowKeepsThePage()
    {
      Plugin.Start(8386);
      Plugin.Type("focus 500", "ACTION_SELECT_ITEM");
      Assert.Equal(8386, GUIWindowManager.ActiveWindow);
      Plugin.Type("focus 502", "ACTION_SELECT_ITEM");
      Assert.Equal(8383, GUIWindowManager.ActiveWindow);
    }
  }
}
