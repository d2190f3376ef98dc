using MediaPortal.GUI.Library;
using Xunit;

namespace GuiControlsDemo.Tests
{
  public class InputTests
  {
    [Fact]
    public void DefaultAndSmsKeyboardsPutTheTypedTextInTheFadeLabel()
    {
      GUIControl label = Plugin.Start(8384).GetControl(110);
      Plugin.Type("focus 103", "ACTION_SELECT_ITEM", "hello world");
      Assert.Equal("hello world", label.Label);
      Plugin.Type("focus 104", "ACTION_SELECT_ITEM", "sms text");
      Assert.Equal("sms text", label.Label);
    }

    [Fact]
    public void EmptyTextCancelAndWebKeyboardLeaveTheFadeLabel()
    {
      GUIControl label = Plugin.Start(8384).GetControl(110);
      Plugin.Type("focus 103", "ACTION_SELECT_ITEM", "kept");
      // An empty line is confirmed but leaves the label unchanged. Button 105 opens no keyboard,
      // so its line is logged as unknown input. After the click on 104 no line is left, so
      // ReadLine returns null and the keyboard cancels.
      Plugin.Type("ACTION_SELECT_ITEM", "");
      Plugin.Type("focus 105", "ACTION_SELECT_ITEM", "no keyboard reads this");
      Plugin.Type("focus 104", "ACTION_SELECT_ITEM");
      Assert.Equal("kept", label.Label);
    }
  }
}
