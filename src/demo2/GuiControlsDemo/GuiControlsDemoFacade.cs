/*
 * Shows a facade control filled from numbered poster and banner image pairs in the configuration
 * folder, and lets the user change its layout, add an item or clear the items. On page load the
 * select button gets the four layout names, and AddFacadeItem is called with 1, 2, 3 and so on
 * until a pair is missing. facadeItemsCounter is the shared state: it holds the next pair number
 * to try, moves forward only when an add succeeds, and goes back to 1 when the items are cleared.
 * Clicks on the 500 to 504 buttons go to PageSwitcher, and the other buttons drive the facade.
 */
using System;
using System.Collections.Generic;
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
  public class GuiControlsDemoFacade : GUIWindow
  {
    #region Constants

    private const int WINDOW_ID = 8386;
    /// <summary>
    /// Index into SELECT_BUTTON_VALUES that is selected when the page loads, so 0 starts on the
    /// list layout.
    /// </summary>
    private const int SELECT_BUTTON_SELECTED = 0;

    #endregion

    #region Variables

    /// <summary>
    /// The position of each label is the SelectedItem value that SwitchFacadeView switches on: 0 is
    /// list, 1 thumbnails, 2 filmstrip and 3 cover flow.
    /// </summary>
    private string[] SELECT_BUTTON_VALUES = { "List View", "Thumb View", "Filmstrip", "CoverFlow" };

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

    [SkinControlAttribute(400)]
    protected GUIFacadeControl cntrlFacade = null;

    [SkinControlAttribute(401)]
    protected GUISelectButtonControl buttonSelectButton = null;

    [SkinControlAttribute(402)]
    protected GUILabelControl cntrlLabel = null;

    [SkinControlAttribute(403)]
    protected GUIButtonControl buttonAddFacadeItem = null;

    [SkinControlAttribute(404)]
    protected GUIButtonControl buttonClearFacadeItems = null;

    /// <summary>
    /// Number of the next image pair to try; pair 1 is always the first one tried.
    /// </summary>
    private int facadeItemsCounter = 1;

    #endregion

    #region Base Overrides

    public override int GetID
    {
      get { return WINDOW_ID; }
      // The setter is empty, so the id always stays WINDOW_ID.
      set { }
    }

    public override bool Init()
    {
      return Load(GUIGraphicsContext.Skin + @"\MPControlsDemoFacade.xml");
    }

    protected override void OnPageLoad()
    {
      if (buttonSelectButton != null)
      {
        int i = 0;
        while (i < SELECT_BUTTON_VALUES.Length)
        {
          GUIControl.AddItemLabelControl(GetID, buttonSelectButton.GetID, SELECT_BUTTON_VALUES[i]);
          if (i == SELECT_BUTTON_SELECTED)
          {
            GUIControl.SelectItemControl(GetID, buttonSelectButton.GetID, i);
          }
          i++;
        }
      }

      if (cntrlFacade != null)
      {
        // Adds items until the first missing pair. With posters and banners 1 to 3 present, items
        // 1 to 3 are added, the fourth try fails and the counter stays at 4, ready for the next
        // Add click.
        facadeItemsCounter = 1;
        while (true)
        {
          if (AddFacadeItem(facadeItemsCounter))
          {
            facadeItemsCounter++;
          }
          else
          {
            break;
          }
        }
      }

      base.OnPageLoad();
    }

    protected override void OnClicked(int controlId, GUIControl control, MediaPortal.GUI.Library.Action.ActionType actionType)
    {
      if (control == buttonSwitchToOverview) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Overview);
      if (control == buttonSwitchToSms) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Keyboard);
      if (control == buttonSwitchToPlaylistUpDown) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Playlist);
      if (control == buttonSwitchToFacade) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Facade);
      if (control == buttonSwitchToButtons) PageSwitcher.SwitchToPage(PageSwitcher.Pages.Buttons);

      // The layout comes from the entry currently shown on the select button.
      if (control == buttonSelectButton) SwitchFacadeView();
      if (control == buttonAddFacadeItem)
      {
        // The counter moves only on success, so once the images run out each Add click retries the
        // same number and adds nothing.
        if (AddFacadeItem(facadeItemsCounter))
        {
          facadeItemsCounter++;
        }
      }
      if (control == buttonClearFacadeItems) ClearFacadeItems();

      base.OnClicked(controlId, control, actionType);
    }

    #endregion

    #region Private Methods

    private void ClearFacadeItems()
    {
      GUIControl.ClearControl(GetID, cntrlFacade.GetID);
      // Reset so that the next Add starts again from pair 1.
      facadeItemsCounter = 1;
    }

    /// <summary>
    /// Returns false, and adds nothing, when either image for _pos is missing; that false result is
    /// what ends the loading loop in OnPageLoad.
    /// </summary>
    private bool AddFacadeItem(int _pos)
    {
      string path = MediaPortal.Configuration.Config.GetFolder(Config.Dir.Config) + @"\thumbs\DemoControl\";
      // For _pos 3 the files are poster (3).jpg in the Poster folder and banner (3).jpg in the
      // Banner folder.
      string thumbPath = path + @"\Poster\poster (" + _pos + ").jpg";
      string iconPath = path + @"\Banner\banner (" + _pos + ").jpg";

      if (System.IO.File.Exists(thumbPath) && System.IO.File.Exists(iconPath))
      {
        // Every caller passes facadeItemsCounter as _pos, so the label number matches the pair
        // number: pair 3 is labelled Test 3.
        GUIListItem item = new GUIListItem("Test " + facadeItemsCounter);
        // The banner is used for both icon sizes and the poster for the thumbnail.
        item.IconImage = iconPath;
        item.IconImageBig = iconPath;
        item.ThumbnailImage = thumbPath;

        GUIControl.AddListItemControl(GetID, cntrlFacade.GetID, item);
        return true;
      }
      return false;
    }

    private void SwitchFacadeView()
    {
      if (cntrlFacade != null)
      {
        // The cases follow the order of SELECT_BUTTON_VALUES. A layout is applied only if the skin
        // defines that view; if it doesn't, the view and the label stay as they were.
        switch (buttonSelectButton.SelectedItem)
        {
          case 0:
            if (cntrlFacade.ListView != null)
            {
              cntrlFacade.View = GUIFacadeControl.ViewMode.List;
              if (cntrlLabel != null) cntrlLabel.Label = "GUIListControl (listcontrol)";
            }
            break;
          case 1:
            if (cntrlFacade.ThumbnailView != null)
            {
              cntrlFacade.View = GUIFacadeControl.ViewMode.SmallIcons;
              if (cntrlLabel != null) cntrlLabel.Label = "GUIThumbnailPanel (thumbnailpanel)";
            }
            break;
          case 2:
            if (cntrlFacade.FilmstripView != null)
            {
              cntrlFacade.View = GUIFacadeControl.ViewMode.Filmstrip;
              if (cntrlLabel != null) cntrlLabel.Label = "GUIFilmstripControl (filmstrip)";
            }
            break;
          case 3:
            if (cntrlFacade.CoverFlowView != null)
            {
              cntrlFacade.View = GUIFacadeControl.ViewMode.CoverFlow;
              if (cntrlLabel != null) cntrlLabel.Label = "GUICoverFlow (coverflow)";
            }
            break;
        }
      }
    }

    #endregion

    #region Implementation

    public override void OnAction(MediaPortal.GUI.Library.Action action)
    {
      base.OnAction(action);
    }

    public override bool OnMessage(GUIMessage message)
    {
      return base.OnMessage(message);
    }
    #endregion
  }

}
