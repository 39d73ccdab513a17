using System;
using System.IO;
using AlneVan.StringResources;

namespace AlneVan.ConnectionProfile.CreateProfileWizard
{
    /// <summary>
    /// Checks a local move folder. A relative folder is taken from the side's working folder.
    /// </summary>
    public class MoveLocationValidator
    {
        public string MoveLocationAbsolutePath { get; private set; }

        public string ErrorMsg { get; private set; }

        public bool IsValidMoveLocation(string startPath, string moveLocation)
        {
            try
            {
                string path = Path.GetFullPath(Path.Combine(startPath, moveLocation));
                if (Directory.Exists(path))
                {
                    MoveLocationAbsolutePath = path;
                    return true;
                }
            }
            // A path that cannot be formed is reported like a missing folder.
            catch (ArgumentException)
            {
            }
            catch (NotSupportedException)
            {
            }
            catch (IOException)
            {
            }
            ErrorMsg = Strings.MoveFolderNotFound;
            return false;
        }
    }
}
