// Stand-in for MediaPortal 1's GUI controls, written from the plug-in's calls: ids, labels, item lists and
// selection, no rendering. ToString is the control's line on the host's screen.
using System.Collections.Generic;
using System.Xml.Linq;

namespace MediaPortal.GUI.Library
{
  public class GUIListItem
  {
    public GUIListItem(string label)
    {
      Label = label;
    }

    public string Label;
    public string IconImage;
    public string IconImageBig;
    public string ThumbnailImage;
  }

  public class GUIControl
  {
    private int selected;

    public int GetID { get; private set; }
    public string Type;
    public string Label;
    public bool IsFocused;
    public List<GUIListItem> ListItems = new List<GUIListItem>();

    /// <summary>The selected item, -1 when the list is empty; a value out of the list's range is ignored.</summary>
    public int SelectedListItemIndex
    {
      get { return selected < ListItems.Count ? selected : -1; }
      set { if (value >= 0 && value < ListItems.Count) selected = value; }
    }

    public static GUIControl Create(XElement element)
    {
      GUIControl control;
      string type = (string)element.Element("type");
      switch (type)
      {
        case "button": control = new GUIButtonControl(); break;
        case "selectbutton": control = new GUISelectButtonControl(); break;
        case "label": control = new GUILabelControl(); break;
        case "fadelabel": control = new GUIFadeLabel(); break;
        case "facadeview": control = new GUIFacadeControl(); break;
        case "listcontrol": control = new GUIListControl(); break;
        case "thumbnailpanel": control = new GUIThumbnailPanel(); break;
        case "filmstrip": control = new GUIFilmstripControl(); break;
        case "coverflow": control = new GUICoverFlow(); break;
        case "playlistcontrol": control = new GUIPlayListItemListControl(); break;
        case "playlistbutton": control = new GUIPlayListButtonControl(); break;
        case "updownbutton": control = new GUIUpDownButton(); break;
        case "updownlistcontrol": control = new GUIUpDownListControl(); break;
        default: control = new GUIControl(); break;
      }
      control.Type = type;
      control.GetID = (int?)element.Element("id") ?? 0;
      control.Label = (string)element.Element("label");
      GUIFacadeControl facade = control as GUIFacadeControl;
      if (facade != null)
      {
        foreach (XElement view in element.Elements("control")) facade.AddView(Create(view));
      }
      return control;
    }

    public static void AddItemLabelControl(int windowId, int controlId, string label)
    {
      AddListItemControl(windowId, controlId, new GUIListItem(label));
    }

    public static void AddListItemControl(int windowId, int controlId, GUIListItem item)
    {
      GetControl(windowId, controlId).ListItems.Add(item);
    }

    public static void SelectItemControl(int windowId, int controlId, int index)
    {
      GetControl(windowId, controlId).SelectedListItemIndex = index;
    }

    public static void ClearControl(int windowId, int controlId)
    {
      GetControl(windowId, controlId).ListItems.Clear();
    }

    private static GUIControl GetControl(int windowId, int controlId)
    {
      return GUIWindowManager.GetWindow(windowId).GetControl(controlId);
    }

    /// <summary>Takes an action while focused; true when it clicks the control.</summary>
    public virtual bool OnAction(Action action)
    {
      return action.wID == Action.ActionType.ACTION_SELECT_ITEM;
    }

    protected virtual string Describe()
    {
      string text = Label == null ? "" : " \"" + Label + "\"";
      for (int i = 0; i < ListItems.Count; i++) text += (i == selected ? " >[" : " [") + ListItems[i].Label + "]";
      return text;
    }

    public override string ToString()
    {
      return GetID + " " + Type + Describe() + (IsFocused ? "  <focus>" : "");
    }
  }

  public class GUIButtonControl : GUIControl
  {
    private List<string> subItems = new List<string>();

    public void AddSubItem(string item)
    {
      subItems.Add(item);
    }

    protected override string Describe()
    {
      return base.Describe() + (subItems.Count == 0 ? "" : " sub-items: " + string.Join(", ", subItems));
    }
  }

  public class GUIPlayListButtonControl : GUIButtonControl
  {
  }

  public class GUIUpDownButton : GUIButtonControl
  {
  }

  public class GUILabelControl : GUIControl
  {
  }

  public class GUIFadeLabel : GUIControl
  {
  }

  public class GUISelectButtonControl : GUIControl
  {
    public int SelectedItem
    {
      get { return SelectedListItemIndex; }
    }

    /// <summary>Left and right step the selection, wrapping around, and click it.</summary>
    public override bool OnAction(Action action)
    {
      int step = action.wID == Action.ActionType.ACTION_MOVE_RIGHT ? 1 : action.wID == Action.ActionType.ACTION_MOVE_LEFT ? -1 : 0;
      if (step == 0) return base.OnAction(action);
      SelectedListItemIndex = (SelectedListItemIndex + step + ListItems.Count) % ListItems.Count;
      return true;
    }
  }

  public class GUIListControl : GUIControl
  {
    public override bool OnAction(Action action)
    {
      if (action.wID == Action.ActionType.ACTION_MOVE_DOWN) SelectedListItemIndex++;
      if (action.wID == Action.ActionType.ACTION_MOVE_UP) SelectedListItemIndex--;
      return base.OnAction(action);
    }
  }

  public class GUIUpDownListControl : GUIListControl
  {
  }

  public class GUIPlayListItemListControl : GUIListControl
  {
    /// <summary>Swaps item i with the one above it (the first with the last); returns the item's new index.</summary>
    public int MoveItemUp(int i)
    {
      return Swap(i, i > 0 ? i - 1 : ListItems.Count - 1);
    }

    /// <summary>Swaps item i with the one below it (the last with the first); returns the item's new index.</summary>
    public int MoveItemDown(int i)
    {
      return Swap(i, i < ListItems.Count - 1 ? i + 1 : 0);
    }

    /// <summary>Swaps items i and j; with i -1 (nothing selected) it moves nothing.</summary>
    private int Swap(int i, int j)
    {
      if (i < 0) return i;
      GUIListItem item = ListItems[i];
      ListItems[i] = ListItems[j];
      ListItems[j] = item;
      return j;
    }

    /// <summary>Removes item i (none when i is -1); returns the index to select next (-1 when the list is empty).</summary>
    public int RemoveItem(int i)
    {
      if (i < 0) return i;
      ListItems.RemoveAt(i);
      return System.Math.Min(i, ListItems.Count - 1);
    }
  }

  public class GUIThumbnailPanel : GUIControl
  {
  }

  public class GUIFilmstripControl : GUIControl
  {
  }

  public class GUICoverFlow : GUIControl
  {
  }

  /// <summary>One item list that all its views, nested in the skin, show.</summary>
  public class GUIFacadeControl : GUIControl
  {
    public enum ViewMode
    {
      List,
      SmallIcons,
      Filmstrip,
      CoverFlow
    }

    public ViewMode View;
    public GUIListControl ListView;
    public GUIThumbnailPanel ThumbnailView;
    public GUIFilmstripControl FilmstripView;
    public GUICoverFlow CoverFlowView;

    public void AddView(GUIControl view)
    {
      view.ListItems = ListItems;
      if (view is GUIListControl) ListView = (GUIListControl)view;
      if (view is GUIThumbnailPanel) ThumbnailView = (GUIThumbnailPanel)view;
      if (view is GUIFilmstripControl) FilmstripView = (GUIFilmstripControl)view;
      if (view is GUICoverFlow) CoverFlowView = (GUICoverFlow)view;
    }

    protected override string Describe()
    {
      return " view " + View + base.Describe();
    }
  }
}
