/*
 * Message names for MessagingCenter; each value equals its field name, and senders and subscribers
 * must use the same field to match.
 */
namespace WelreTix
{
    public static class PubSubMessage
    {
        public static string Register = "Register";
        public static string Registered = "Registered";
        public static string ShareToFriend = "ShareToFriend";
        public static string ShareToFavourite = "ShareToFavourite";
        public static string ShareToTimeline = "ShareToTimeline";
        public static string Login = "Login";
    }
}
