// Stand-in for MediaPortal 1's configuration (MediaPortal.Configuration): the config folder is the folder the host
// runs in. Below it, empty placeholders for the host's namespaces that the plug-in only names in its using lines.
namespace MediaPortal.Configuration
{
  public static class Config
  {
    public enum Dir
    {
      Config
    }

    /// <summary>
    /// In this stub the dir argument is ignored, while MediaPortal keeps a separate configured
    /// folder for each Dir.
    /// </summary>
    public static string GetFolder(Dir dir)
    {
      return System.IO.Directory.GetCurrentDirectory();
    }
  }
}

namespace MediaPortal.Player
{
  public class Placeholder
  {
  }
}

namespace MediaPortal.Profile
{
  public class Placeholder
  {
  }
}

namespace MediaPortal.Util
{
  public class Placeholder
  {
  }
}

namespace MediaPortal.Utils
{
  public class Placeholder
  {
  }
}
