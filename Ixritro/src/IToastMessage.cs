namespace Ixritro
{
    /// <summary>
    /// Interface for showing toast message.
    /// </summary>
    public interface IToastMessage
    {
        /// <summary>
        /// Display a message as a toast message.
        /// </summary>
        /// <param name="message">Toast message to be displayed.</param>
        void DisplayMessage(string message);
    }
}
