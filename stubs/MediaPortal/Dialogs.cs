// Stand-in for MediaPortal 1's virtual keyboard (MediaPortal.Dialogs), written from the plug-in's calls:
// while DoModal runs, the host's next input line is the typed text, confirmed; the end of input cancels.
using MediaPortal.GUI.Library;

namespace MediaPortal.Dialogs
{
  public class VirtualKeyboard : GUIWindow
  {
    public bool IsSearchKeyboard;
    public bool Password;
    public string Text;

    public bool IsConfirmed { get; private set; }

    public void Reset()
    {
      Text = string.Empty;
      IsConfirmed = false;
    }

    public void DoModal(int parentId)
    {
      System.Console.WriteLine("keyboard {0}: type the text", GetID);
      string line = Host.Input.ReadLine();
      IsConfirmed = line != null;
      if (IsConfirmed) Text = line;
    }
  }
}
