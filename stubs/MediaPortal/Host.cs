// Stand-in for the MediaPortal 1 host program. Start: MediaPortal.exe PLUGIN.dll SKINFOLDER WINDOWID.
// It loads the plug-in's windows, activates the window, then reads input lines ("focus ID", an Action.ActionType
// name, or a keyboard's text) and prints the active window's screen after each.
using System;
using System.IO;
using System.Reflection;
using MediaPortal.Dialogs;
using MediaPortal.GUI.Library;
using Action = MediaPortal.GUI.Library.Action;

namespace MediaPortal
{
  public static class Host
  {
    public static TextReader Input;

    public static void Main(string[] args)
    {
      Load(Assembly.LoadFrom(args[0]), args[1]);
      GUIWindowManager.ActivateWindow(int.Parse(args[2]));
      Run(Console.In);
    }

    /// <summary>Registers the keyboards and every window of the plug-in, as MediaPortal loads a window plug-in.</summary>
    public static void Load(Assembly plugin, string skin)
    {
      GUIGraphicsContext.Skin = skin;
      GUIWindowManager.Add(new VirtualKeyboard { GetID = (int)GUIWindow.Window.WINDOW_VIRTUAL_KEYBOARD });
      GUIWindowManager.Add(new VirtualKeyboard { GetID = 1004 });
      foreach (Type type in plugin.GetExportedTypes())
      {
        if (type.IsSubclassOf(typeof(GUIWindow)) && !type.IsAbstract)
        {
          GUIWindow window = (GUIWindow)Activator.CreateInstance(type);
          window.Init();
          GUIWindowManager.Add(window);
        }
      }
    }

    public static void Run(TextReader input)
    {
      Input = input;
      // an empty line only prints the screen, as the first round does
      for (string line = ""; line != null; line = input.ReadLine())
      {
        GUIWindow window = GUIWindowManager.GetWindow(GUIWindowManager.ActiveWindow);
        Action.ActionType action;
        if (line.StartsWith("focus ")) window.Focus(int.Parse(line.Substring(6)));
        else if (Enum.TryParse(line, out action)) window.OnAction(new Action(action));
        else if (line != "") Log.Info("Host: unknown input {0}", line);
        Console.WriteLine(GUIWindowManager.GetWindow(GUIWindowManager.ActiveWindow));
      }
    }
  }
}
