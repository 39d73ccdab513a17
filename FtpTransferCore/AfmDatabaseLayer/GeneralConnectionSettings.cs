namespace AfmDatabaseLayer
{
    public class GeneralConnectionSettings
    {
        /// <summary>
        /// Null while the user has not chosen; the transfer queue then runs 5 channels.
        /// </summary>
        public NumberOfTransferChannels? NoOfTransferChannels { get; set; }
    }
}
