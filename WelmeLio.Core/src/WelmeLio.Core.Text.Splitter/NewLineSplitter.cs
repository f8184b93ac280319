using System;
using WelmeLio.Core.Text.Splitter.Interface;

namespace WelmeLio.Core.Text.Splitter
{
    /// <summary>Splits at each line break: "\r\n", "\r" or "\n".</summary>
    public class NewLineSplitter : ISplitterToken
    {
        private static readonly string[] Breaks = { "\r\n", "\r", "\n" };

        public string[] Split(string text, int count = int.MaxValue) => text.Split(Breaks, count, StringSplitOptions.None);
    }
}
