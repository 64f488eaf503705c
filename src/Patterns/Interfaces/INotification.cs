/*
 * Declares publish, subscribe and cancel operations, each keyed by a string id.
 */
namespace SuperLibrary.Patterns.Interfaces
{
    public interface INotification
    {
        void Publish(string id);
        void Subscribe(string id);
        void CancelPublish(string id);
        void CancelSubscribe(string id);
    }
}
