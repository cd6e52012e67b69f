/*
 * Interface for reading one event or all events from a chosen data source, with status and results
 * handed to callbacks, and for incrementing an event by a step count.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEventsClient
    {
        void FetchAllEvents(DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        void FetchEvent(DataSource source, string eventId,
            Action<ResponseStatus, IEvent> callback);

        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
