/*
 * Holds the settings for opening one document file: its name plus optional overrides for field
 * tokens, header presence and encoding, which can be filled from parsed command-line options. Each
 * override stays null until an option or a setter supplies it, so callers can tell an unset value
 * from an explicit one.
 */
using WelmeLio.ApplicationCore.Common.Local;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Core.Text.TabularParser;
using WelmeLio.Core.Text.TextFile;

namespace WelmeLio.Editor.WinGUI.Document
{
	public class OpenParameters
	{
		private readonly string _strFileName;
		/// <summary>
		/// Stays null unless an FO, FC or FS option arrives, which creates the set on first use.
		/// </summary>
		private TokenSet _tokenSet;
		private bool? _bHasHeader;
		private TextFileEncoding.EncodingSupported? _encDocument;

		public OpenParameters(string strFileName)
		{
			_strFileName = strFileName;
		}

		public OpenParameters(string strFileName, CmdLineParsed cmdLineParsed)
		{
			_strFileName = strFileName;

			if (cmdLineParsed != null)
			{
				UpdateFromCommandLine(cmdLineParsed);
			}
		}

		public void UpdateFromCommandLine(CmdLineParsed cmdLineParsed)
		{
			foreach (var kvpEntry in cmdLineParsed.Options)
			{
				// Keys are upper-cased so option names match in any case; keys not listed below
				// are ignored, and a repeated key keeps the last value seen.
				string strOption = kvpEntry.Key.ToUpper();

				switch (strOption)
				{
					case "FO":
						CheckTokens();
						_tokenSet.FieldOpen = TokenSet.DecodeChar(kvpEntry.Value);
						break;

					case "FC":
						CheckTokens();
						_tokenSet.FieldClose = TokenSet.DecodeChar(kvpEntry.Value);
						break;

					case "FS":
						CheckTokens();
						_tokenSet.FieldSeparate = TokenSet.DecodeChar(kvpEntry.Value);
						break;

					case "HEAD":
						// Any value other than YES, in any case, sets the header flag to false
						// rather than leaving it unset.
						_bHasHeader = kvpEntry.Value.ToUpper() == "YES";
						break;

					case "ENC":
						TextFileEncoding.EncodingSupported encoding;
						// An unrecognised encoding leaves the existing value unchanged.
						if (TextFileEncoding.ParseEncodingHeader(kvpEntry.Value, out encoding))
						{
							_encDocument = encoding;
						}
						break;
				}
			}
		}

		public string FileName
		{
			get
			{
				return _strFileName;
			}
		}

		public TokenSet Tokens
		{
			get
			{
				return _tokenSet;
			}
		}

		public bool? HasHeader
		{
			get
			{
				return _bHasHeader;
			}
			set
			{
				_bHasHeader = value;
			}
		}

		public TextFileEncoding.EncodingSupported? Encoding
		{
			get
			{
				return _encDocument;
			}
			set
			{
				_encDocument = value;
			}
		}

		private void CheckTokens()
		{
			// Keeps an existing set, so FO, FC and FS options add to the same set.
			_tokenSet = _tokenSet ?? new TokenSet();
		}
	}
}
