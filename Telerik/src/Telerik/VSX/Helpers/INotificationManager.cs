namespace Telerik.VSX.Helpers
{
    /// <summary>
    /// Tells the user of something a product can do and offers to do it.
    /// </summary>
    public interface INotificationManager
    {
        /// <summary>
        /// Shows the message, which ends in the offer's question, under the title; true when the
        /// user takes up the offer.
        /// </summary>
        bool Offer(string title, string message);
    }
}
