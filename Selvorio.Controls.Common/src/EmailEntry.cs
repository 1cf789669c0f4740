namespace Selvorio.Controls.Common
{
    /// <summary>
    /// One address that an EmailAddressBox offers: the name shown beside it and the address itself.
    /// </summary>
    public class EmailEntry
    {
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
    }
}
