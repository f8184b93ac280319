using System;
using System.Collections.Generic;

namespace WelmeLio.Core.Settings
{
    /// <summary>The child nodes of a Setting, by name. Clearing it also clears the owner's values.</summary>
    public class SettingCollection : Dictionary<string, Setting>
    {
        private readonly Setting _owner;

        internal SettingCollection(Setting owner) : base(StringComparer.OrdinalIgnoreCase) => _owner = owner;

        public bool Contains(string key) => ContainsKey(key);

        public new void Clear()
        {
            base.Clear();
            _owner.Values.Clear();
        }
    }
}
