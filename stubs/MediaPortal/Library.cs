// Stand-in for MediaPortal 1's GUI library (MediaPortal.GUI.Library), written from the plug-in's calls: no rendering.
// A window reads its skin file anew on each activation, binds its [SkinControlAttribute] fields and takes actions.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace MediaPortal.GUI.Library
{
  [System.AttributeUsage(System.AttributeTargets.Field)]
  public class SkinControlAttribute : System.Attribute
  {
    public SkinControlAttribute(int id)
    {
      ID = id;
    }

    public int ID { get; private set; }
  }

  public class Action
  {
    public enum ActionType
    {
      ACTION_MOVE_LEFT = 1,
      ACTION_MOVE_RIGHT = 2,
      ACTION_MOVE_UP = 3,
      ACTION_MOVE_DOWN = 4,
      ACTION_SELECT_ITEM = 7,
      ACTION_SHOW_PLAYLIST = 33,
      ACTION_MOVE_SELECTED_ITEM_UP = 116,
      ACTION_MOVE_SELECTED_ITEM_DOWN = 117,
      ACTION_DELETE_SELECTED_ITEM = 118,
      ACTION_MOUSE_CLICK = 2001
    }

    public ActionType wID;

    public Action(ActionType wID)
    {
      this.wID = wID;
    }
  }

  public class GUIMessage
  {
  }

  public static class Log
  {
    public static void Info(string format, params object[] arg)
    {
      // This stub writes to standard error, whereas MediaPortal's own Log writes to its log files.
      System.Console.Error.WriteLine(format, arg);
    }
  }

  public static class GUIGraphicsContext
  {
    public static string Skin;
  }

  public static class GUIWindowManager
  {
    private static Dictionary<int, GUIWindow> windows = new Dictionary<int, GUIWindow>();

    public static int ActiveWindow { get; private set; }

    public static void Add(GUIWindow window)
    {
      windows[window.GetID] = window;
    }

    public static GUIWindow GetWindow(int id)
    {
      GUIWindow window;
      windows.TryGetValue(id, out window);
      return window;
    }

    public static void ActivateWindow(int id)
    {
      GUIWindow window = GetWindow(id);
      if (window == null)
      {
        Log.Info("GUIWindowManager: no window {0}", id);
        return;
      }
      ActiveWindow = id;
      window.Activate();
    }
  }

  public class GUIWindow
  {
    public enum Window
    {
      WINDOW_VIRTUAL_KEYBOARD = 1002
    }

    private string skinFile;

    public List<GUIControl> Children = new List<GUIControl>();

    public virtual int GetID { get; set; }

    public virtual bool Init()
    {
      return false;
    }

    public bool Load(string file)
    {
      skinFile = file;
      return File.Exists(file);
    }

    public void Activate()
    {
      XElement skin = XElement.Load(skinFile);
      Children.Clear();
      foreach (XElement element in skin.Element("controls").Elements("control"))
      {
        Children.Add(GUIControl.Create(element));
      }
      foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
      {
        SkinControlAttribute attribute = field.GetCustomAttribute<SkinControlAttribute>();
        if (attribute != null) field.SetValue(this, GetControl(attribute.ID));
      }
      Focus((int)skin.Element("defaultcontrol"));
      OnPageLoad();
    }

    public GUIControl GetControl(int id)
    {
      return Children.Find(control => control.GetID == id);
    }

    public void Focus(int id)
    {
      foreach (GUIControl control in Children) control.IsFocused = control.GetID == id;
    }

    protected virtual void OnPageLoad()
    {
    }

    protected virtual void OnClicked(int controlId, GUIControl control, Action.ActionType actionType)
    {
    }

    public virtual void OnAction(Action action)
    {
      GUIControl focused = Children.Find(control => control.IsFocused);
      if (focused != null && focused.OnAction(action)) OnClicked(focused.GetID, focused, action.wID);
    }

    public virtual bool OnMessage(GUIMessage message)
    {
      return true;
    }

    public override string ToString()
    {
      string screen = "window " + GetID;
      foreach (GUIControl control in Children) screen += "\n  " + control;
      return screen;
    }
  }
}
