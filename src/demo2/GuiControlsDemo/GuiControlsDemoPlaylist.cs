/*
 * Shows a playlist item list, a playlist button, an up/down button and an up/down list filled with
 * test entries, plus a button that adds more test items to the playlist. playlistCounter numbers
 * the items: page load adds five, and each Add click adds one more, each with the next number.
 * While the playlist has focus, OnAction sends the move up, move down and delete actions to the
 * list's own MoveItemUp, MoveItemDown and RemoveItem and makes the index they return the new
 * selection. The select and mouse-click actions copy the selected item's label into a label
 * control. Every action then still goes on to the base window.
 */
using System;
using System.Windows.Forms;
using MediaPortal.Configuration;
using MediaPortal.Dialogs;
using MediaPortal.GUI.Library;
using MediaPortal.Player;
using MediaPortal.Profile;
using MediaPortal.Util;
using MediaPortal.Utils;

namespace GuiControlsDemo
{
  public class GuiControlsDemoPlaylist : GUIWindow
  {
    #region Constants

    private const string PLUGIN_AUTHOR = "Jane Roe (jroe)";
    private const string PLUGIN_NAME = "Control Showcase";
    private const string PLUGIN_DESC = "Shows the different controls available within MediaPortal";
    private const string BUTTON_TEXT = "Control Demo";
    private const string BUTTON_IMAGE = "Jane Roe (jroe)";
    private const string BUTTON_IMAGE_FOCUS = "Jane Roe (jroe)";

    private const int WINDOW_ID = 8383;
    private const int SELECT_BUTTON_SELECTED = 1;

    private const string LOREM_IPSUM_1 = "Lorem ipsum dolor sit amet, consectetuer adipiscing elit. Aenean commodo ligula eget dolor. Aenean massa. Cum sociis natoque penatibus et magnis dis parturient montes, nascetur ridiculus mus. Donec quam felis, ultricies nec, pellentesque eu, pretium quis, sem. Nulla consequat massa quis enim.";
    private const string LOREM_IPSUM_2 = "But I must explain to you how all this mistaken idea of denouncing pleasure and praising pain was born and I will give you a complete account of the system, and expound the actual teachings of the great explorer of the truth, the master-builder of human happiness.";
    private const string LOREM_IPSUM_3 = "One morning, when Gregor Samsa woke from troubled dreams, he found himself transformed in his bed into a horrible vermin. He lay on his armour-like back, and if he lifted his head a little he could see his brown belly, slightly domed and divided by arches into stiff sections. The bedding was hardly able to cover it and seemed ready to slide off any moment. His many legs, pitifully thin compared with the size of the rest of him, waved about helplessly as he looked. 'What's happened to me? ' he thought.";
    private const string LOREM_IPSUM_4 = "The quick, brown fox jumps over a lazy dog. DJs flock by when MTV ax quiz prog. Junk MTV quiz graced by fox whelps. Bawds jog, flick quartz, vex nymphs. Waltz, bad nymph, for quick jigs vex! Fox nymphs grab quick-jived waltz. Brick quiz whangs jumpy veldt fox. Bright vixens jump; dozy fowl quack. Quick wafting zephyrs vex bold Jim. Quick zephyrs blow, vexing daft Jim. Sex-charged fop blew my junk TV quiz. How quickly daft jumping zebras vex.";

    private string[] SELECT_BUTTON_VALUES = { "Value 1", "Value 2", "Value 3", "Value 4", "Value 5" };

    #endregion

    #region Skin Variables

    [SkinControlAttribute(200)]
    protected GUIPlayListItemListControl cntrlPlaylist = null;

    [SkinControlAttribute(201)]
    protected GUIButtonControl cntrlAddItemToPlaylist = null;

    [SkinControlAttribute(202)]
    protected GUILabelControl cntrlPlaylistSelected = null;

    [SkinControlAttribute(203)]
    protected GUIPlayListButtonControl cntrlPlaylistButton = null;

    [SkinControlAttribute(204)]
    protected GUIUpDownButton cntrlUpDownButton = null;

    [SkinControlAttribute(205)]
    protected GUIUpDownListControl cntrlUpDownList = null;

    [SkinControlAttribute(500)]
    protected GUIButtonControl buttonSwitchToOverview = null;

    [SkinControlAttribute(501)]
    protected GUIButtonControl buttonSwitchToSms = null;

    [SkinControlAttribute(502)]
    protected GUIButtonControl buttonSwitchToPlaylistUpDown = null;

    [SkinControlAttribute(503)]
    protected GUIButtonControl buttonSwitchToFacade = null;

    [SkinControlAttribute(504)]
    protected GUIButtonControl buttonSwitchToButtons = null;

    #endregion

    #region Private Variables

    /// <summary>
    /// Number appended to the next test label. Nothing in this class resets it, so the numbering
    /// carries on across page loads and Add clicks.
    /// </summary>
    private int playlistCounter = 0;

    #endregion

    #region Base Overrides

    public override bool Init()
    {
      return Load(GUIGraphicsContext.Skin + @"\MPControlsDemoPlaylistControl.xml");
    }

    public override int GetID
    {
      get { return WINDOW_ID; }
      set { }
    }

    protected override void OnPageLoad()
    {
      if (cntrlPlaylist != null)
      {
        // The first load adds Test 0 to Test 4 and leaves the counter at 5, so the first Add click
        // then makes Test 5.
        for (int i = 0; i < 5; i++)
        {
          GUIControl.AddListItemControl(GetID, cntrlPlaylist.GetID, new GUIListItem("Test " + playlistCounter));
          playlistCounter++;
        }

      }

      if (cntrlUpDownButton != null)
      {
        // Two entries go in through the generic list-item call and two more through AddSubItem on
        // the button itself.
        GUIControl.AddListItemControl(GetID, cntrlUpDownButton.GetID, new GUIListItem("Up/Down Button 1"));
        GUIControl.AddListItemControl(GetID, cntrlUpDownButton.GetID, new GUIListItem("Up/Down Button 2"));
        cntrlUpDownButton.AddSubItem("Test3");
        cntrlUpDownButton.AddSubItem("Test4");

      }

      if (cntrlUpDownList != null)
      {
        GUIControl.AddListItemControl(GetID, cntrlUpDownList.GetID, new GUIListItem("Test  up/down 1!"));
        GUIControl.AddListItemControl(GetID, cntrlUpDownList.GetID, new GUIListItem("Test  up/down 2!!"));
        GUIControl.AddListItemControl(GetID, cntrlUpDownList.GetID, new GUIListItem("Test  up/down 3!!!"));

      }

      base.OnPageLoad();
    }

    protected override void OnClicked(int controlId, GUIControl control, MediaPortal.GUI.Library.Action.ActionType actionType)
    {
      // Each check compares against one field, so a click runs only the handler of the control it
      // came from before the base class gets it.
      if (control == cntrlAddItemToPlaylist) OnAddItemToPlaylist();
      if (control == buttonSwitchToOverview) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Overview);
      if (control == buttonSwitchToSms) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Keyboard);
      if (control == buttonSwitchToPlaylistUpDown) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Playlist);
      if (control == buttonSwitchToFacade) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Facade);
      if (control == buttonSwitchToButtons) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Buttons);
      base.OnClicked(controlId, control, actionType);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Adds a new item to the playlist.
    /// </summary>
    private void OnAddItemToPlaylist()
    {
      // Uses the shared counter and then advances it, the same way OnPageLoad does, so labels
      // don't repeat within the page.
      GUIControl.AddListItemControl(GetID, cntrlPlaylist.GetID, new GUIListItem("Test " + playlistCounter));
      playlistCounter++;
    }

    #endregion

    #region Implementation

    public override void OnAction(MediaPortal.GUI.Library.Action action)
    {
      // cntrlPlaylist is read here without a null check, so this window needs the playlist control
      // in its skin. The cases below run only while the playlist holds focus.
      if (cntrlPlaylist.IsFocused)
      {
        // Logs the id of each action received while the playlist has focus.
        Log.Info("Action Id: {0}", action.wID);
        switch (action.wID)
        {
          case MediaPortal.GUI.Library.Action.ActionType.ACTION_MOVE_SELECTED_ITEM_UP:
            MovePlayListItemUp();
            break;
          case MediaPortal.GUI.Library.Action.ActionType.ACTION_MOVE_SELECTED_ITEM_DOWN:
            MovePlayListItemDown();
            break;
          case MediaPortal.GUI.Library.Action.ActionType.ACTION_DELETE_SELECTED_ITEM:
            DeletePlayListItem();
            break;
          // Keyboard select and mouse click share one handler, so both update the label the same
          // way.
          case MediaPortal.GUI.Library.Action.ActionType.ACTION_SELECT_ITEM:
          case MediaPortal.GUI.Library.Action.ActionType.ACTION_MOUSE_CLICK:
            ItemSelectionChanged();
            break;
        }
      }

      // Runs for every action, including those handled above, so the base window still sees moves,
      // deletes and selects.
      base.OnAction(action);
    }

    private void ItemSelectionChanged()
    {
      // The Count check keeps an empty playlist from being indexed. The index comes from the
      // control's own selection.
      if (cntrlPlaylistSelected != null && cntrlPlaylist.ListItems.Count > 0)
      {
        int currentItem = cntrlPlaylist.SelectedListItemIndex;
        cntrlPlaylistSelected.Label = cntrlPlaylist.ListItems[currentItem].Label;
      }
    }

    private void DeletePlayListItem()
    {
      int currentItem = cntrlPlaylist.SelectedListItemIndex;
      // The index RemoveItem returns becomes the selection, so the highlight goes where the
      // control reports rather than staying at the old position.
      currentItem = cntrlPlaylist.RemoveItem(currentItem);
      cntrlPlaylist.SelectedListItemIndex = currentItem;
    }

    private void MovePlayListItemDown()
    {
      int currentItem = cntrlPlaylist.SelectedListItemIndex;
      // The index MoveItemDown returns is selected again, so the next move acts on the position
      // the control reports instead of the old one.
      currentItem = cntrlPlaylist.MoveItemDown(currentItem);
      cntrlPlaylist.SelectedListItemIndex = currentItem;
    }

    private void MovePlayListItemUp()
    {
      int currentItem = cntrlPlaylist.SelectedListItemIndex;
      // Same pattern as moving down: the selection follows the index MoveItemUp returns.
      currentItem = cntrlPlaylist.MoveItemUp(currentItem);
      cntrlPlaylist.SelectedListItemIndex = currentItem;
    }

    public override bool OnMessage(GUIMessage message)
    {
      
      // Adds nothing to the base window's message handling.
      return base.OnMessage(message);
    }
    #endregion
  }

}
