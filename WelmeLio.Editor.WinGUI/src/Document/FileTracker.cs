using System;
using System.IO;

namespace WelmeLio.Editor.WinGUI.Document
{
  /// <summary>
  /// Keeps track of the current file for a Document.
  /// </summary>
  public class FileTracker
  {
    #region Declarations

    FileInfo _fiCurrent;
    
    DateTime _dtLastModified = DateTime.MinValue;
    /// <summary>
    /// MinValue stands for no file; Close puts both fields back to it.
    /// </summary>
    long _lnLastSize = long.MinValue;
    bool _bHoldChangeCheck;

    #endregion

    /// <summary>
    /// Create a new instance of the FileTracker type.
    /// </summary>
    public FileTracker() { }

    /// <summary>
    /// Gets the current file path.
    /// </summary>
    public string FilePath
    {
      get 
      {
        if (_fiCurrent != null)
          return _fiCurrent.FullName;

        return string.Empty;
      }
    }
    /// <summary>
    /// Gets the current file name.
    /// </summary>
    public string Name
    {
      get
      {
        if (_fiCurrent != null)
          return _fiCurrent.Name;

        return string.Empty;
      }
    }
    /// <summary>
    /// Gets the current file location.
    /// </summary>
    public string Location
    {
      get
      {
        if (_fiCurrent != null)
          return Path.GetDirectoryName(_fiCurrent.FullName);

        return string.Empty;
      }
    }
    /// <summary>
    /// Gets the current file exists.
    /// </summary>
    public bool FileExists
    {
      get { return _fiCurrent != null && _fiCurrent.Exists; }
    }
    /// <summary>
    /// Gets the current file extension.
    /// </summary>
    public string Extension
    {
      get
      {
        if (_fiCurrent != null)
          return _fiCurrent.Extension.Trim('.');

        return string.Empty;
      }
    }
    /// <summary>
    /// Gets and sets the modification checks.
    /// </summary>
    public bool HoldChangeCheck
    {
      get { return _bHoldChangeCheck; }
      set { _bHoldChangeCheck = value; }
    }

    /// <summary>
    /// Starts off a file track to the specified file.
    /// </summary>
    /// <param name="strFileName">File to follow.</param>
    public void Open(string strFileName)
    {
      if (File.Exists(strFileName))
      {
        _fiCurrent = new FileInfo(strFileName);
        // Refresh makes the time and size below read the file as it is on disk at open.
        _fiCurrent.Refresh();

        _dtLastModified = _fiCurrent.LastWriteTime;
        _lnLastSize = _fiCurrent.Length;
      }
      else
        Close();
    }
    /// <summary>
    /// Refreshes the file status.
    /// </summary>
    public void Refresh()
    {
      if (_fiCurrent != null)
        _fiCurrent.Refresh();
    }
    /// <summary>
    /// Synchronizes the tracker with the file.
    /// </summary>
    /// <remarks>
    /// <para>Use this method when the file state changes outside the component.</para>
    /// </remarks>
    public void Sync()
    {
      if (_fiCurrent != null)
      {
        _fiCurrent.Refresh();
        if (_fiCurrent.Exists)
        {
          // Taking the current time and size as the baseline means changes this program wrote are
          // not reported later.
          _dtLastModified = _fiCurrent.LastWriteTime;
          _lnLastSize = _fiCurrent.Length;
        }
      }
    }
    /// <summary>
    /// Compares the last modified and the last size to
    /// determine if the current tracked file has changed.
    /// </summary>
    /// <returns><c>True</c> if changed; otherwise <c>False</c>.</returns>
    public bool HasCHanged()
    {
      // While checks are held, changes are never reported, whatever is on disk.
      if (_bHoldChangeCheck)
        return false;

      if (_fiCurrent != null)
      {
        _fiCurrent.Refresh();
        // A change in either the write time or the length counts; a deleted file is not reported
        // as changed.
        if (_fiCurrent.Exists)
          return _dtLastModified != _fiCurrent.LastWriteTime || _lnLastSize != _fiCurrent.Length;
      }

      return false;
    }
    /// <summary>
    /// Determines whether the tracked file is the same as the provided path.
    /// </summary>
    /// <param name="strPathCompare">Path To Compare</param>
    /// <returns><c>True</c> if is; otherwise <c>False</c>.</returns>
    public bool IsCurrent(string strPathCompare)
    {
      // Paths are compared ignoring case and are not normalised, so a relative path never matches.
      return _fiCurrent != null && string.Compare(_fiCurrent.FullName, strPathCompare, StringComparison.OrdinalIgnoreCase) == 0;
    }
    /// <summary>
    /// Resets the object back to default settings.
    /// </summary>
    public void Close()
    {
      _fiCurrent = null;
      _dtLastModified = DateTime.MinValue;
      _lnLastSize = long.MinValue;
    }
  }
}
