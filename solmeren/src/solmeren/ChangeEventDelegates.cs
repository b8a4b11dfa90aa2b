/*
 * Parameterless internal delegate types for profile-item, genre, series and publisher change
 * notifications.
 */
namespace solmeren
{
    internal delegate void EventProfileItems();
    internal delegate void EventChangeGenre();
    internal delegate void EventChangeSeries();
    internal delegate void EventChangePublisher();
}
