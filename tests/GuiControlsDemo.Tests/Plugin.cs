using System;
using System.IO;
using System.Linq;
using MediaPortal;
using MediaPortal.GUI.Library;
using Xunit;

// the host is static: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GuiControlsDemo.Tests
{
  /// <summary>Loads the plug-in into the stand-in host as its start command does, and types the host's input lines.</summary>
  public static class Plugin
  {
    public static GUIWindow Start(int windowId)
    {
      // Each start builds every window anew, and Add replaces the old ones by id, so no control
      // state carries over from an earlier test.
      Host.Load(typeof(PageSwitcher).Assembly, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "skin"));
      GUIWindowManager.ActivateWindow(windowId);
      return GUIWindowManager.GetWindow(windowId);
    }

    public static void Type(params string[] lines)
    {
      // Every call starts a new Run, so the first round prints the screen. The end of these lines
      // ends the run and cancels any keyboard still waiting.
      Host.Run(new StringReader(string.Join("\n", lines) + "\n"));
    }

    public static string Labels(this GUIControl control)
    {
      return string.Join(", ", control.ListItems.Select(item => item.Label));
    }
  }
}
