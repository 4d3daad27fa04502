// Stand-in for Jot's Jot.Configuration.TrackingConfiguration<T> and PropertyOperationData: the
// fluent configuration that Services.cs builds. Each call stores what it is given and returns the
// same configuration; nothing is tracked or persisted.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Jot.Configuration
{
    public class TrackingConfiguration<T>
    {
        public Func<T, string> IdFunc { get; private set; }
        public object Namespace { get; private set; }
        public bool IncludeType { get; private set; }
        public List<string> TrackedProperties { get; } = new List<string>();
        public List<string> PersistEvents { get; } = new List<string>();
        public List<Action<T, PropertyOperationData>> PersistingPropertyHandlers { get; } = new List<Action<T, PropertyOperationData>>();
        public string StopTrackingEvent { get; private set; }

        public TrackingConfiguration<T> Id(Func<T, string> idFunc, object @namespace = null, bool includeType = true)
        {
            IdFunc = idFunc;
            Namespace = @namespace;
            IncludeType = includeType;
            return this;
        }

        /// <summary>Keeps the names of the members that the projection reads (f => new { f.Top, ... }).</summary>
        public TrackingConfiguration<T> Properties<TProperties>(Expression<Func<T, TProperties>> projection)
        {
            var body = projection.Body as NewExpression;
            if (body != null && body.Members != null)
            {
                foreach (var member in body.Members)
                    if (!TrackedProperties.Contains(member.Name))
                        TrackedProperties.Add(member.Name);
            }
            else if (projection.Body is MemberExpression single)
            {
                if (!TrackedProperties.Contains(single.Member.Name))
                    TrackedProperties.Add(single.Member.Name);
            }
            return this;
        }

        public TrackingConfiguration<T> PersistOn(params string[] eventNames)
        {
            PersistEvents.AddRange(eventNames);
            return this;
        }

        public TrackingConfiguration<T> WhenPersistingProperty(Action<T, PropertyOperationData> action)
        {
            PersistingPropertyHandlers.Add(action);
            return this;
        }

        public TrackingConfiguration<T> StopTrackingOn(string eventName)
        {
            StopTrackingEvent = eventName;
            return this;
        }
    }

    /// <summary>Passed to WhenPersistingProperty handlers: the property's name, and Cancel to skip it.</summary>
    public class PropertyOperationData
    {
        public string Property { get; set; }
        public bool Cancel { get; set; }
    }
}
