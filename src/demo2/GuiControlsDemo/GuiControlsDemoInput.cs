/*
 * Shows buttons that open an on-screen keyboard and copy the confirmed text into a fade label. A
 * click on one of the 103 to 105 buttons calls ShowKeyboard with a type number. ShowKeyboard
 * passes it to GetUserInputString, which fetches the matching keyboard window, runs it modally and
 * hands back the text. The 500 to 504 buttons switch pages through PageSwitcher. The show-playlist
 * action is dropped in OnAction before the base window sees it.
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
  public class GuiControlsDemoInput : GUIWindow
  {
    #region Constants

    private const int WINDOW_ID = 8384;

    #endregion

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

    [SkinControlAttribute(103)]
    protected GUIButtonControl buttonShowDefaultKeyboard = null;

    [SkinControlAttribute(104)]
    protected GUIButtonControl buttonShowSmsKeyboard = null;

    [SkinControlAttribute(105)]
    protected GUIButtonControl buttonShowWebKeyboard = null;

    [SkinControlAttribute(110)]
    protected GUIFadeLabel cntrlTextLabel = null;

    #region Base Overrides

    public override int GetID
    {
      get { return WINDOW_ID; }
      set { }
    }

    public override bool Init()
    {
      return Load(GUIGraphicsContext.Skin + @"\MPControlsDemoInput.xml");
    }

    protected override void OnPageLoad()
    {
      base.OnPageLoad();
    }

    protected override void OnClicked(int controlId, GUIControl control, MediaPortal.GUI.Library.Action.ActionType actionType)
    {
      if (control == buttonSwitchToOverview) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Overview);
      if (control == buttonSwitchToSms) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Keyboard);
      if (control == buttonSwitchToPlaylistUpDown) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Playlist);
      if (control == buttonSwitchToFacade) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Facade);
      if (control == buttonSwitchToButtons) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Buttons);

      // These type numbers must match the cases in GetUserInputString: 0 is the default keyboard,
      // and 1 and 2 are the other two.
      if (control == buttonShowSmsKeyboard) ShowKeyboard(1);
      if (control == buttonShowWebKeyboard) ShowKeyboard(2);
      if (control == buttonShowDefaultKeyboard) ShowKeyboard(0);
      base.OnClicked(controlId, control, actionType);
    }

    #endregion

    #region Private Methods

    private void ShowKeyboard(int _type)
    {
      // Starts empty, so the keyboard opens with no preset text.
      string stringResult = string.Empty;
      if (GetUserInputString(ref stringResult, false, _type))
      {
        // An empty result leaves the text the label already had.
        if (stringResult != string.Empty)
        {
          if (cntrlTextLabel != null)
          {
            cntrlTextLabel.Label = stringResult;
          }
        }
      }
    }
    #endregion

    #region Implementation
    public override void OnAction(MediaPortal.GUI.Library.Action action)
    {
      switch (action.wID)
      {
        // Returning here keeps this one action from reaching the base window; every other action
        // still goes through.
        case MediaPortal.GUI.Library.Action.ActionType.ACTION_SHOW_PLAYLIST:
          return;
      }
      base.OnAction(action);
    }

    public override bool OnMessage(GUIMessage message)
    {
      return base.OnMessage(message);
    }

    /// <summary>
    /// sString is both the starting text and, when the user confirms, the result; on cancel it
    /// keeps its input value. The return value tells whether the user confirmed.
    /// </summary>
    private bool GetUserInputString(ref string sString, bool password, int type)
    {
      VirtualKeyboard keyboard = null;
      switch (type)
      {
        case 0:
          // The window found under this id is cast straight to VirtualKeyboard, so it has to be
          // one.
          keyboard = (VirtualKeyboard)GUIWindowManager.GetWindow((int)GUIWindow.Window.WINDOW_VIRTUAL_KEYBOARD);
          break;
        case 1:
          keyboard = (VirtualKeyboard)GUIWindowManager.GetWindow(1004);
          break;
        case 2:
          keyboard = (VirtualKeyboard)GUIWindowManager.GetWindow(1003);
          return false;
        default:
          // Any other type opens no keyboard and reports no input.
          return false;
      }

      keyboard.Reset();
      keyboard.IsSearchKeyboard = true;
      keyboard.Text = sString;
      keyboard.Password = password;

      // Runs modally with this window's id; IsConfirmed and Text are read once it returns.
      keyboard.DoModal(GetID);
      if (keyboard.IsConfirmed) sString = keyboard.Text;

      return keyboard.IsConfirmed;
    }
    #endregion
  }

}
