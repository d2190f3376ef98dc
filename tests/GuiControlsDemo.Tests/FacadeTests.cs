using System;
using System.IO;
using MediaPortal.GUI.Library;
using Xunit;

namespace GuiControlsDemo.Tests
{
  /// <summary>Runs in a config folder holding posters 1-4 and banners 1-3.</summary>
  public class FacadeTests : IDisposable
  {
    private readonly string previous = Directory.GetCurrentDirectory();
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public FacadeTests()
    {
      Directory.CreateDirectory(Path.Combine(folder, "thumbs/DemoControl/Poster"));
      Directory.CreateDirectory(Path.Combine(folder, "thumbs/DemoControl/Banner"));
      for (int i = 1; i <= 4; i++) Thumb("Poster/poster", i);
      for (int i = 1; i <= 3; i++) Thumb("Banner/banner", i);
      Directory.SetCurrentDirectory(folder);
    }

    public void Dispose()
    {
      // The previous directory is restored before the delete, so the temporary folder is no longer
      // the process's working directory when it is removed.
      Directory.SetCurrentDirectory(previous);
      Directory.Delete(folder, true);
    }

    private void Thumb(string name, int i)
    {
      // Writes an empty file; for example, Thumb("Banner/banner", 4) creates
      // thumbs/DemoControl/Banner/banner (4).jpg.
      File.WriteAllText(Path.Combine(folder, "thumbs/DemoControl/" + name + " (" + i + ").jpg"), "");
    }

    [Fact]
    public void PageLoadFillsTheSelectButtonAndTheFacadeUntilAPairIsIncomplete()
    {
      GUIWindow page = Plugin.Start(8386);
      GUIFacadeControl facade = (GUIFacadeControl)page.GetControl(400);
      Assert.Equal("List View, Thumb View, Filmstrip, CoverFlow", page.GetControl(401).Labels());
      Assert.Equal(0, page.GetControl(401).SelectedListItemIndex);
      // Four posters but only three banners give three items, Test 1 to Test 3; item 1 takes
      // banner (2) as its icon and poster (2) as its thumbnail.
      Assert.Equal("Test 1, Test 2, Test 3", facade.Labels());
      Assert.EndsWith(@"\Banner\banner (2).jpg", facade.ListItems[1].IconImage);
      Assert.EndsWith(@"\Poster\poster (2).jpg", facade.ListItems[1].ThumbnailImage);
      Assert.Equal(GUIFacadeControl.ViewMode.List, facade.View);
    }

    [Fact]
    public void SelectButtonStepsTheFacadeThroughItsViewsAndWrapsAround()
    {
      GUIWindow page = Plugin.Start(8386);
      GUIFacadeControl facade = (GUIFacadeControl)page.GetControl(400);
      var steps = new[]
      {
        (GUIFacadeControl.ViewMode.SmallIcons, "GUIThumbnailPanel (thumbnailpanel)"),
        (GUIFacadeControl.ViewMode.Filmstrip, "GUIFilmstripControl (filmstrip)"),
        (GUIFacadeControl.ViewMode.CoverFlow, "GUICoverFlow (coverflow)"),
        (GUIFacadeControl.ViewMode.List, "GUIListControl (listcontrol)")
      };
      Plugin.Type("focus 401");
      foreach (var step in steps)
      {
        // Each right step moves the select button's index by one, modulo four; for example, from 3
        // (CoverFlow) it goes to (3 + 1 + 4) % 4 = 0 (List), and label 402 names the view now
        // shown.
        Plugin.Type("ACTION_MOVE_RIGHT");
        Assert.Equal(step.Item1, facade.View);
        Assert.Equal(step.Item2, page.GetControl(402).Label);
      }
      // Left from List, index 0, gives (0 - 1 + 4) % 4 = 3, which is CoverFlow.
      Plugin.Type("ACTION_MOVE_LEFT");
      Assert.Equal(GUIFacadeControl.ViewMode.CoverFlow, facade.View);
    }

    [Fact]
    public void AddWaitsForTheNextPairAndRemoveEmptiesTheFacade()
    {
      GUIControl facade = Plugin.Start(8386).GetControl(400);
      Plugin.Type("focus 403", "ACTION_SELECT_ITEM");
      // Banner (4) does not exist yet, so the add click leaves the three items unchanged.
      Assert.Equal("Test 1, Test 2, Test 3", facade.Labels());
      Thumb("Banner/banner", 4);
      Plugin.Type("ACTION_SELECT_ITEM");
      // Once banner (4) is written, the same click adds Test 4.
      Assert.Equal("Test 1, Test 2, Test 3, Test 4", facade.Labels());
      Plugin.Type("focus 404", "ACTION_SELECT_ITEM");
      Assert.Empty(facade.ListItems);
      Plugin.Type("focus 403", "ACTION_SELECT_ITEM");
      // After the remove button empties the facade, adding starts again from the first pair.
      Assert.Equal("Test 1", facade.Labels());
    }
  }
}
