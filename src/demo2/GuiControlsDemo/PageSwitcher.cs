/*
 * Maps each demo page to a window id and opens that page's window through the window manager.
 */
using MediaPortal.GUI.Library;

namespace GuiControlsDemo
{
  public class PageSwitcher
  {
    public enum Pages
    {
      Overview = 8382,
      Keyboard = 8384,
      Playlist = 8383,
      Facade = 8386,
      Buttons = 8385
    }

    public static void SwitchToPage(Pages page)
    {
      GUIWindowManager.ActivateWindow((int)page);
    }
  }
}
