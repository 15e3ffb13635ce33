using System;
using System.IO;
using System.Linq;

namespace SybeTia.Core
{
  /// <summary>
  /// Helpers for building safe and unique file names.
  /// </summary>
  public class Filename
  {
    /// <summary>
    /// Generates unique file name.
    /// </summary>
    /// <param name="fileNameTemplate">A filename to use with a sequence appended at the end.</param>
    /// <returns>A unique file name with a sequence appended to the end of the original filename before the extender.</returns>
    public static string GetUnique(string fileNameTemplate)
    {
      int fileSequence = 0;
      string fileNamePrefix = "";

      // A template that does not exist is returned unchanged, including a relative path.
      if (System.IO.File.Exists(fileNameTemplate))
      {
        System.IO.FileInfo info = new FileInfo(fileNameTemplate);
        // The prefix is the full path without the extension, so the returned name becomes absolute
        // once a file exists. Example: /this/is/a.file gives /this/is/a.
        if (info.Extension != null && info.Extension != "")
        {
          // /this/is/a.file
          // 012345678901234
          fileNamePrefix = info.FullName.Substring(0, info.FullName.LastIndexOf('.'));
        }
        else
        {
          fileNamePrefix = info.FullName;
        }
        // The counter starts at 1 with no separator: a.file becomes a1.file, then a2.file if that
        // exists too.
        while (System.IO.File.Exists(fileNameTemplate))
        {
          fileSequence++;
          // /this/is/a1.file 
          fileNameTemplate = fileNamePrefix + fileSequence + info.Extension;
        }
      }

      return fileNameTemplate;
    }

    /// <summary>
    /// Replaces any and all invalid file name characters
    /// with the given value, invalid characters being the
    /// Path lists provided by the CLR and some more.
    /// </summary>
    /// <param name="filename"></param>
    /// <param name="replaceBy">invalid file name characters are replaced by this.</param>
    /// <returns>the given filename where any and all characters invalid to the operating systems CLR are replaced by the given argument.</returns>
    public static string ReplaceInvalidFilenameCharacters(string filename, string replaceBy)
    {
      // Null or empty input is returned as is.
      if (!string.IsNullOrEmpty(filename))
      {
        // The custom list is joined with the platform's invalid path and file name characters and
        // the path-list separator; Union drops duplicates.
        char[] InvalidFilenameChars = "\"#%&*/:<>?\\{|}~".ToCharArray().Union<char>(Path.GetInvalidPathChars()).Union<char>(Path.GetInvalidFileNameChars()).Union<char>(new char[] { Path.PathSeparator }).ToArray<char>();
        
        foreach (char InvalidFilenameChar in InvalidFilenameChars)
        {
          // replaceBy may be several characters or empty. If it contains a character handled later
          // in this loop, that character is replaced too.
          filename = filename.Replace(InvalidFilenameChar.ToString(), replaceBy);
        }
      }

      return filename;
    }

    /// <summary>
    /// Strips any and all invalid file name characters.
    /// </summary>
    /// <param name="filename"></param>
    /// <returns></returns>
    public static string RemoveInvalidFilenameCharacters(string filename)
    {
      return ReplaceInvalidFilenameCharacters(filename, string.Empty);
    }

  }
}
