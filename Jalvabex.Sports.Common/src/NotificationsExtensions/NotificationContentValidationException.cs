namespace NotificationsExtensions
{
    // Summary:
    //     An exception that occurs when validating a notification.
    internal sealed class NotificationContentValidationException : System.Runtime.InteropServices.COMException
    {
        // Summary:
        //     Initializes a new instance of the NotificationsExtensions.NotificationContentValidationException
        //     class.
        //
        // Parameters:
        //   message:
        //     The error message.
        public NotificationContentValidationException(string message)
            : base(message, -2147024809)
        { }
    }
}
