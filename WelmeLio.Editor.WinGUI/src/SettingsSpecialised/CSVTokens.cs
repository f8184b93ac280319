using System;
using System.IO;

using WelmeLio.Core.Settings;
using WelmeLio.Core.Text.TabularParser;
using WelmeLio.Core.Forms.Collections;

namespace WelmeLio.Editor.WinGUI.SettingsSpecialised
{
  /// <summary>
  /// Type that holds all the CSV tokens for the file type.
  /// </summary>
  public class CSVTokens
  {
    #region Declarations

    Setting _setTokenRoot;

    Setting _setExt;
    readonly TokenSet _taTokens;
    readonly bool _bKnownExt;

    readonly string _strExtension = string.Empty;
    bool _bHasHeader = true;

    #endregion

    /// <summary>
    /// Creates a new instance of the CSVTokens type.
    /// </summary>
    /// <param name="setRoot">The Root Setting to use for CSV Tokens.</param>
    /// <param name="strFileName">File Name to Index for tokens.</param>
    public CSVTokens(Setting setRoot, string strFileName)
    {
      if (setRoot != null)
      {
        _setTokenRoot = setRoot;
        // The tokens are keyed by the cleaned extension of the file name, for example "data.csv"
        // gives the "csv" node.
        _strExtension = FileListCompiler.CleanExtension(Path.GetExtension(strFileName));
        _setExt = _setTokenRoot.GotoPath(_strExtension);

        if (_setExt != null)
        {
          _taTokens = new TokenSet();
          _taTokens.FieldOpen = TokenSet.DecodeChar(_setExt.GetValue<string>("FieldOpen",string.Empty));
          _taTokens.FieldClose = TokenSet.DecodeChar(_setExt.GetValue<string>("FieldClose", string.Empty));
          _taTokens.FieldSeparate = TokenSet.DecodeChar(_setExt.GetValue<string>("FieldSeparate", string.Empty));
          _bHasHeader = _setExt.GetValue<bool>("HasHeader", true);

          // Saved settings mark the extension as known even when its tokens do not meet the
          // minimum.
          _bKnownExt = true;
        }
      }

      // Runs when no saved node exists, since the token set is then null, or when the saved tokens
      // fall short of the minimum.
      if (!TokenSet.IsMinimum(_taTokens))
      {
        // Built-in defaults exist only for csv, psv, tsv and tab; any other extension gets an
        // empty set and is marked unknown.
        _bKnownExt = true;
        switch (_strExtension)
        {
          case "csv":
            _taTokens = TokenSet.CreateCSV();
            break;
          case "psv":
            _taTokens = TokenSet.CreatePSV();
            break;
          case "tsv":
            _taTokens = TokenSet.CreateTSV();
            break;
          case "tab":
            _taTokens = TokenSet.CreateTAB();
            break;

          default:
            _taTokens = new TokenSet();
            _bKnownExt = false;
            break;
        }
        // Writes the defaults back, so the next lookup finds a saved node for this extension.
        if (setRoot != null)
          SaveTo(setRoot);
      }
    }

    #region Properties
    /// <summary>
    /// Gets the Extension used by the CSVTokens.
    /// </summary>
    public string Extension
    {
      get { return _strExtension; }
    }
    /// <summary>
    /// Gets the Token Set used in the CSVTokens.
    /// </summary>
    public TokenSet Tokens
    {
      get { return _taTokens; }
    }
    /// <summary>
    /// Gets/sets whether the Token Set uses a header.
    /// </summary>
    public bool HasHeader
    {
      get { return _bHasHeader; }
      set { _bHasHeader = value; }
    }
    /// <summary>
    /// Gets a value indicating whether the extension is known.
    /// </summary>
    public bool KnownExt
    {
      get { return _bKnownExt; }
    }

    #endregion

    /// <summary>
    /// Indicates whether the settings object has the file extension.
    /// </summary>
    /// <returns>
    /// <c>True</c> if the file extension was found; otherwise, <c>False</c>.
    /// </returns>
    public bool HasData()
    {
      return (_setExt != null);
    }
    /// <summary>
    /// Saves the CSVTokens to settings.
    /// </summary>
    public void Save()
    {
      SaveTo(_setTokenRoot);
    }
    /// <summary>
    /// Ssaves the CSVTokens to the specified settings.
    /// </summary>
    /// <param name="setRoot">Setting root to save to.</param>
    public void SaveTo(Setting setRoot)
    {
      _setTokenRoot = setRoot;
      // AddPath returns the node for the extension, creating it if needed; clearing its children
      // first means only these four values are stored.
      _setExt = _setTokenRoot.AddPath(_strExtension);
      if (_setExt != null)
      {
        _setExt.Children.Clear();
        _setExt["FieldOpen"] = TokenSet.EncodeChar(_taTokens.FieldOpen);
        _setExt["FieldClose"] = TokenSet.EncodeChar(_taTokens.FieldClose);
        _setExt["FieldSeparate"] = TokenSet.EncodeChar(_taTokens.FieldSeparate);
        _setExt["HasHeader"] = _bHasHeader;
      }
    }
    /// <summary>
    /// Gets the Tokens for the specified Setting.
    /// </summary>
    /// <param name="setRoot">Root to use for tokens.</param>
    /// <param name="strFileName">FileName to get the right tokens for.</param>
    /// <returns>Token Sets for the Setting.</returns>
    public static TokenSet GetTokensFromFileName(Setting setRoot, string strFileName)
    {
      // Building the tokens can write default settings, as in the constructor.
      CSVTokens csv = new CSVTokens(setRoot, strFileName);
      return csv.Tokens;
    }
  }
}
