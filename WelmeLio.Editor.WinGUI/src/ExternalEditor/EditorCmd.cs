using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using WelmeLio.Windows.API.API;
using WelmeLio.Windows.API.Helper;

namespace WelmeLio.Core.Forms.ExternalEditor
{
  /// <summary>
  /// Extinal Editor Program.
  /// </summary>
  public class EditorCmd
  {
    #region Declarations

    /// <summary>
    /// Maximium characters to allow in the name.
    /// </summary>
    private const int c_intMaxNameLength = 256;
    /// <summary>
    /// Types of differences between this object and another.
    /// </summary>
    internal enum Difference
    {
      /// <summary>
      /// None means equal, Visual means only the launch details differ, and Structure means the
      /// name or extension differs.
      /// </summary>
      None = 0,
      Visual = 1,
      Structure = 2
    }

    EditorCmdCollection _ccParent;
    int _intChangeCount;

    string _strName = string.Empty;
    string _strExtension = string.Empty;
    string _strExePath = string.Empty;
    string _strCommandLine = string.Empty;
    /// <summary>
    /// Stays -1 while the editor is not in a collection; the Parent setter puts it back to -1 when
    /// the editor is detached.
    /// </summary>
    int _nOrdinal = -1;

    #endregion

    /// <summary>
    /// Creates a new instance of an External Editor
    /// within a <see cref="EditorCmdCollection"/>.
    /// </summary>
    /// <param name="strName">The name to give the Editor.</param>
    internal EditorCmd(string strName)
    {
      _strName = CleanName(strName);
    }
    /// <summary>
    /// Primary Copy Constructor -- makes a copy of an existing <see cref="EditorCmd"/>.
    /// </summary>
    /// <param name="strName">The name to call the new copy.</param>
    /// <param name="cmdCopy">A copy of the existing <see cref="EditorCmdCollection"/>.</param>
    internal EditorCmd(string strName, EditorCmd cmdCopy) : this(cmdCopy)
    {
      // The copy takes every field from the source first and then replaces only the name, so the
      // change count and ordinal are kept.
      _strName = CleanName(strName);
    }
    /// <summary>
    /// Copy Constructor -- makes a copy of an existing <see cref="EditorCmdCollection"/>.
    /// </summary>
    /// <param name="cmdCopy">The External Editor to copy.</param>
    internal EditorCmd(EditorCmd cmdCopy)
    {
      _strName = cmdCopy._strName;
      _strExtension = cmdCopy._strExtension;
      _strExePath = cmdCopy._strExePath;
      _strCommandLine = cmdCopy._strCommandLine;
      _nOrdinal = cmdCopy._nOrdinal;
      // The parent is not copied, so a copy starts detached and changing it does not notify the
      // source's collection.
      _intChangeCount = cmdCopy._intChangeCount;
    }

    #region Properties
    /// <summary>
    /// Parent for all External Editors.
    /// </summary>
    internal EditorCmdCollection Parent
    {
      get { return _ccParent; }
      set
      {
        _ccParent = value;
        // Clearing the parent also clears the ordinal, so a detached editor never reports a
        // position in a list.
        if (_ccParent == null)
          _nOrdinal = -1;
      }
    }
    /// <summary>
    /// Name of the External Editor.
    /// </summary>
    public string Name
    {
      get { return _strName; }
      set
      {
        // Clean before the empty check, so a name made only of whitespace trims to empty and is
        // rejected.
        value = CleanName(value);
        if (string.IsNullOrEmpty(value))
          throw new ArgumentNullException("The Editor name cannot be empty.");

        // Changing only the case is not a rename, so no duplicate lookup runs and no change is
        // raised.
        if (string.Compare(value, _strName, StringComparison.OrdinalIgnoreCase) != 0)
        {
          if (_ccParent != null)
          {
            EditorCmd e = _ccParent[value];
            // The lookup may return this same editor, for example one named "Vim" renamed to
            // "vim", and that must not count as a duplicate.
            if (e != null && e != this)
              throw new ArgumentException("The Editor name already exists in the collection.");
          }
          _strName = value;
          _FireChanged();
        }
      }
    }
    /// <summary>
    /// Name of the File to open exposed by the External Editor.
    /// </summary>
    public string Extension
    {
      get { return _strExtension; }
      set
      {
        // Removes every non-word character, so ".c#" becomes "c", and a value that cleans to the
        // current one raises no change.
        value = Regex.Replace(value, @"\W", String.Empty);
        if (value != _strExtension)
        {
          _strExtension = value;
          _FireChanged();
        }
      }
    }
    /// <summary>
    /// Executable Path for the External Editor.
    /// </summary>
    public string ExePath
    {
      get { return _strExePath; }
      set
      {
        if (value != _strExePath)
        {
          _strExePath = value;
          _FireChanged();
        }
      }
    }
    /// <summary>
    /// Command line parameters for the External Editor.
    /// </summary>
    public string CommandLine
    {
      get { return _strCommandLine; }
      set
      {
        if (value != _strCommandLine)
        {
          _strCommandLine = value;
          _FireChanged();
        }
      }
    }
    /// <summary>
    /// Gets the position of the Externa Editor in the List
    /// of External Editors.
    /// </summary>
    public int Ordinal
    {
      get { return _nOrdinal; }
      internal set { _nOrdinal = value; }
    }
    /// <summary>
    /// ChangeCount of the External Editor.
    /// </summary>
    public int ChangeCount
    {
      get { return _intChangeCount; }
      internal set { _intChangeCount = value; }
    }

    #endregion

    /// <summary>
    /// Some properties are valid when the CmdLaunch extension
    /// ommits itself when mapping the External Editors to the Popup
    /// context menu.
    /// </summary>
    /// <returns>
    /// <c>True</c> if valid; otherwise <c>False</c>.
    /// </returns>
    public bool IsValid()
    {
      // An empty extension or a missing executable makes the editor invalid; the path is checked
      // on disk at each call.
      if (string.IsNullOrEmpty(_strExtension))
        return false;

      if (!File.Exists(_strExePath))
        return false;

      return true;
    }
    /// <summary>
    /// Creates a bitmap of the Icon from the specified Executable Path.
    /// </summary>
    /// <param name="bLarge">
    /// <c>True</c> to use the Large Icon; otherwise <c>False</c>.
    /// </param>
    /// <returns></returns>
    public Image GetIcon(bool bLarge)
    {
      Image img = null;
      Icon icoShell = null;
      try
      {
        if (File.Exists(_strExePath))
        {
          // The icon handle comes from the shell and is destroyed in the finally block after
          // ToBitmap copies it, so the returned image does not depend on it.
          icoShell = Shell.GetFileIcon(_strExePath, bLarge);
          img = icoShell.ToBitmap();
        }
      }
      catch (Exception) { }
      finally
      {
        if (icoShell != null)
          User32.DestroyIcon(icoShell.Handle);
      }
      return img;
    }
    /// <summary>
    /// Moves the External Editor to the specified index in the sequence.
    /// </summary>
    /// <param name="nPos">Where (1 based) to move the External Editor.</param>
    /// <returns>
    /// <c>True</c> if moved; otherwise <c>False</c>.
    /// </returns>
    public bool MoveTo(int nPos)
    {
      // A detached editor cannot be moved and returns false.
      return _ccParent == null ? false : _ccParent.MoveTo(this, nPos);
    }
    /// <summary>
    /// Moves the External Editor by the specified <see cref="int"/>.
    /// </summary>
    /// <param name="nAmount">Positive is up, Negative is down.</param>
    /// <returns>
    /// <c>True</c> of moved; otherwise <c>false</c>.
    /// </returns>
    public bool MoveItem(int nAmount)
    {
      return _ccParent == null ? false : _ccParent.MoveItem(this, nAmount);
    }
    /// <summary>
    /// Deletes the External Editor from the Collection.
    /// </summary>
    public void Delete()
    {
      if (_ccParent != null)
        _ccParent.Remove(this);
    }
    /// <summary>
    /// Compares ALL (but Name) properties to determine the difference between this
    /// object and another.
    /// </summary>
    /// <param name="colComp">Collection to compare.</param>
    /// <returns>Non-Zero Difference found; otherwise equal.</returns>
    internal Difference GetDifference(EditorCmd colComp)
    {
      // The name and extension decide Structure before ExePath and CommandLine are checked, so a
      // change to both kinds reports Structure.
      if (string.Compare(_strName, colComp.Name, StringComparison.OrdinalIgnoreCase) != 0)
        return Difference.Structure;
      if (_strExtension != colComp.Extension)
        return Difference.Structure;

      if (string.CompareOrdinal(_strExePath, colComp.ExePath) != 0)
        return Difference.Visual;
      if (string.CompareOrdinal(_strCommandLine, colComp.CommandLine) != 0)
        return Difference.Visual;

      return Difference.None;
    }
    /// <summary>
    /// Cleans up any unknown characters, returns a non-null string.
    /// </summary>
    /// <param name="strSource">Source to cleanup.</param>
    /// <returns>Always a non-null string.</returns>
    public static string CleanName(string strSource)
    {
      // Each whitespace character becomes a space, then the ends are trimmed and the result is cut
      // to 256 characters; a 300-character name keeps its first 256.
      strSource = Regex.Replace(strSource, @"\s", " ").Trim();
      if (strSource.Length <= c_intMaxNameLength)
        return strSource;

      return strSource.Substring(0, c_intMaxNameLength);
    }
    /// <summary>
    /// Increments the changed count and notifys the parent, if any.
    /// </summary>
    private void _FireChanged()
    {
      // The count rises even with no parent, so a detached copy still records its own edits.
      _intChangeCount++;

      if (_ccParent == null)
        return;

      _ccParent.FireChanged(_nOrdinal);
    }

    #region Object Overloads

    public override string ToString()
    {
      return Name;
    }
    public override bool Equals(object obj)
    {
      // Equality is an ordinal, case-sensitive compare of the name, while Name rejects duplicates
      // ignoring case.
      return CompareTo(obj) == 0;
    }
    public override int GetHashCode()
    {
      return _strName.GetHashCode();
    }
    public int CompareTo(Object obj)
    {
      EditorCmd ss = obj as EditorCmd;
      if (ss != null)
        return string.CompareOrdinal(_strName, ss._strName);

      string str = obj as string;
      if (str != null)
        return string.CompareOrdinal(_strName, str);

      // Any other type, or null, sorts before this editor.
      return -1;
    }

    #endregion
  }
}
