/*
 * Exposes one lazily created board, holding a private map from string ids to notification objects.
 */
using SuperLibrary.Patterns.Interfaces;
using System.Collections.Generic;

namespace SuperLibrary.Patterns
{
    public class NotificationBoard
    {
        private static NotificationBoard instance;
        public static NotificationBoard Instance
        {
            get
            {
                // The first read builds the board, and later reads return that same object.
                if (instance == null)
                {
                    instance = new NotificationBoard();
                }
                return instance;
            }
        }
        Dictionary<string, INotification> notifications =
            new Dictionary<string, INotification>();
    }
}
