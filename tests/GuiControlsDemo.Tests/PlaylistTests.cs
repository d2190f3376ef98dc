/*
 * Tests the playlist page, window 8383. Its list 200 starts as Test 0 to Test 4 with index 0
 * selected, and its label 202 shows the item last clicked.
 */
using MediaPortal.GUI.Library;
using Xunit;

namespace GuiControlsDemo.Tests
{
  public class PlaylistTests
  {
    [Fact]
    public void PageLoadFillsThePlaylistAndTheUpDownControls()
    {
      GUIWindow page = Plugin.Start(8383);
      Assert.Equal("Test 0, Test 1, Test 2, Test 3, Test 4", page.GetControl(200).Labels());
      Assert.Equal("Up/Down Button 1, Up/Down Button 2", page.GetControl(204).Labels());
      Assert.Contains("sub-items: Test3, Test4", page.ToString());
      Assert.Equal("Test  up/down 1!, Test  up/down 2!!, Test  up/down 3!!!", page.GetControl(205).Labels());
    }

    [Fact]
    public void AddButtonAppendsTheNextItem()
    {
      GUIControl playlist = Plugin.Start(8383).GetControl(200);
      Plugin.Type("focus 201", "ACTION_SELECT_ITEM", "ACTION_SELECT_ITEM");
      Assert.Equal("Test 0, Test 1, Test 2, Test 3, Test 4, Test 5, Test 6", playlist.Labels());
    }

    [Fact]
    public void SelectedItemIsMovedWithWrapDeletedAndShown()
    {
      GUIWindow page = Plugin.Start(8383);
      GUIControl playlist = page.GetControl(200);
      // Down selects index 1, and moving that item up swaps it with index 0.
      Plugin.Type("focus 200", "ACTION_MOVE_DOWN", "ACTION_MOVE_SELECTED_ITEM_UP");
      Assert.Equal("Test 1, Test 0, Test 2, Test 3, Test 4", playlist.Labels());
      // Moving up from index 0 wraps around: the item swaps with the last one, so Test 1 ends at
      // index 4 and the click shows it.
      Plugin.Type("ACTION_MOVE_SELECTED_ITEM_UP", "ACTION_SELECT_ITEM");
      Assert.Equal("Test 4, Test 0, Test 2, Test 3, Test 1", playlist.Labels());
      Assert.Equal("Test 1", page.GetControl(202).Label);
      // Down from index 4 wraps to 0, down then selects 1, and deleting Test 0 leaves Math.Min(1,
      // 3) = 1 selected, which is Test 2.
      Plugin.Type("ACTION_MOVE_SELECTED_ITEM_DOWN", "ACTION_MOVE_DOWN", "ACTION_DELETE_SELECTED_ITEM", "ACTION_MOUSE_CLICK");
      Assert.Equal("Test 1, Test 2, Test 3, Test 4", playlist.Labels());
      Assert.Equal("Test 2", page.GetControl(202).Label);
      // Index 3 is the last item; after it is deleted, Math.Min(3, 2) = 2 selects Test 3.
      Plugin.Type("ACTION_MOVE_DOWN", "ACTION_MOVE_DOWN", "ACTION_DELETE_SELECTED_ITEM", "ACTION_SELECT_ITEM");
      Assert.Equal("Test 1, Test 2, Test 3", playlist.Labels());
      Assert.Equal("Test 3", page.GetControl(202).Label);
      // The three deletes take the selection from 2 to 1 to 0 to -1; with nothing selected, the
      // click leaves label 202 unchanged.
      Plugin.Type("ACTION_DELETE_SELECTED_ITEM", "ACTION_DELETE_SELECTED_ITEM", "ACTION_DELETE_SELECTED_ITEM", "ACTION_SELECT_ITEM");
      Assert.Equal("", playlist.Labels());
      Assert.Equal("Test 3", page.GetControl(202).Label);
    }
  }
}
