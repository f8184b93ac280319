/*
 * Extension methods that fill a FileListCompiler with file-type groups, first from a fixed
 * built-in list and then from the extensions declared by the separator formats. Each extension
 * goes into the group returned by its own Add call. Every group is labelled with the product name
 * except the plain text one.
 */
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Editor.WinGUI.Properties;
using Editor.Shared.FormatList;
using Editor.Shared.FormatList.Helper;
using System.Linq;

namespace WelmeLio.Editor.WinGUI.Code.Helper
{
	public static class FileListCompilerHelper
	{
		public static void AddStandardExtensions(this FileListCompiler flcTarget)
		{
			FileExtensionItems feiITem;
			// first the builtins
			feiITem = flcTarget.Add(ExecutionContext.Current.ProductName);
			feiITem.Add(@"csv");
			feiITem = flcTarget.Add(ExecutionContext.Current.ProductName);
			feiITem.Add(@"tsv");
			feiITem = flcTarget.Add(ExecutionContext.Current.ProductName);
			feiITem.Add(@"psv");
			feiITem = flcTarget.Add(ExecutionContext.Current.ProductName);
			feiITem.Add(@"tab");
			feiITem = flcTarget.Add(@"Text Files");
			feiITem.Add(@"txt");
		}
		public static void AddSettingExtensions(this FileListCompiler flcTarget, SeparatorFormatCollection separatorFormats)
		{
			string[] astrExtensions = SeperatorFormatHelper.GetAllExtensions(separatorFormats, false).ToArray();
			foreach (string strExt in astrExtensions)
			{
				// One product-named group per extension, in the same way as the built-in list.
				flcTarget.Add(ExecutionContext.Current.ProductName).Add(strExt);
			}
		}
	}
}
