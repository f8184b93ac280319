namespace WelmeLio.ApplicationCore.Common.Licensing
{
    /// <summary>The licence server's answer about one key; License is set only when accepted.</summary>
    public class LicenseReply
    {
        public LicenseReply(string key, bool accepted, string message, License license)
        {
            Key = key;
            Accepted = accepted;
            Message = message;
            License = license;
        }

        public string Key { get; }

        public bool Accepted { get; }

        public string Message { get; }

        public License License { get; }
    }
}
