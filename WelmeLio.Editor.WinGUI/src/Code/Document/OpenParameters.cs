using System.Collections.Generic;
using WelmeLio.ApplicationCore.Common.Local;
using WelmeLio.Core.Text.TextFile;
using WelmeLio.Core.TextTable.Shared;

namespace WelmeLio.Editor.WinGUI.Code.Document
{
	/// <summary>
	/// Open options for a file. Null Tokens, HasHeader or Encoding means the option was not given.
	/// </summary>
	public class OpenParameters
	{
		#region ---------- Data ----------

		/// <summary>
		/// Path of the file being opened
		/// </summary>
		private readonly string _strFileName;

		/// <summary>
		/// Tokens for the types of files being opened
		/// </summary>
		private DelimeterSet _tokenSet;

		/// <summary>
		/// Whether the file being opened has a header or not
		/// </summary>
		private bool? _bHasHeader;

		/// <summary>
		/// The encoding of the document opened
		/// </summary>
		private TextFileEncoding.EncodingSupported? _encDocument;

		#endregion

		#region ---------- Constructors ----------

		public OpenParameters(string strFileName)
		{
			_strFileName = strFileName;
		}

		public OpenParameters(string strFileName, CmdLineParsed cmdLineParsed)
		{
			_strFileName = strFileName;

			// A null command line leaves all options unset.
			if (cmdLineParsed is { })
			{
				UpdateFromCommandLine(cmdLineParsed);
			}
		}

		#endregion

		#region ---------- Public---------

		/// <summary>
		/// Update variables from command line input
		/// </summary>
		/// <param name="cmdLineParsed">Data from command line to use</param>
		public void UpdateFromCommandLine(CmdLineParsed cmdLineParsed)
		{
			foreach (KeyValuePair<string, string> option in cmdLineParsed.Options)
			{
				// Option keys are case-insensitive; unknown keys are ignored, and a repeated key
				// takes its last value.
				switch (option.Key.ToUpper())
				{
					// Field Open
					case "FO":
						// The delimiter set is created lazily, so Tokens stays null unless FO, FC
						// or FS is given.
						CheckTokens();
						_tokenSet.FieldOpen = DelimeterSet.DecodeChar(option.Value);
						break;
					// Field Close
					case "FC":
						CheckTokens();
						_tokenSet.FieldClose = DelimeterSet.DecodeChar(option.Value);
						break;
					// Field Separate
					case "FS":
						CheckTokens();
						_tokenSet.FieldSeparate = DelimeterSet.DecodeChar(option.Value);
						break;
					// Has Header
					case "HEAD":
						// Any value other than "yes" in any case, e.g. "true", sets HasHeader to
						// false.
						_bHasHeader = option.Value.ToUpper() == "YES";
						break;
					// Encoding of the document
					case "ENC":
						// An unparsable encoding leaves the previous value in place, without
						// error.
						if (TextFileEncoding.ParseEncodingHeader(option.Value, out TextFileEncoding.EncodingSupported encDocument))
						{
							_encDocument = encDocument;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Path of the file with these parameters
		/// </summary>
		public string FileName
		{
			get { return _strFileName; }
		}

		/// <summary>
		/// Tokens for the types of files being opened
		/// </summary>
		public DelimeterSet Tokens
		{
			get { return _tokenSet; }
		}

		/// <summary>
		/// Whether the file being opened has a header or not
		/// </summary>
		public bool? HasHeader
		{
			get { return _bHasHeader; }
			set { _bHasHeader = value; }
		}

		/// <summary>
		/// The encoding of the document opened
		/// </summary>
		public TextFileEncoding.EncodingSupported? Encoding
		{
			get { return _encDocument; }
			set { _encDocument = value; }
		}
      
		#endregion

		#region ---------- Private ----------

		/// <summary>
		/// Create a DelimeterSet object as need
		/// </summary>
		private void CheckTokens()
		{
			_tokenSet = _tokenSet ?? new DelimeterSet();
		}
		#endregion
	}
}
