// Stand-in for Jot's Tracker (the library that persists window placement). The project only
// configures it (Services.cs) and never calls Track, so this keeps the configuration it is given
// and persists nothing.
using System;
using System.Collections.Generic;
using Jot.Configuration;

namespace Jot
{
    public class Tracker
    {
        private readonly Dictionary<Type, object> configurations = new Dictionary<Type, object>();

        /// <summary>The configuration for type T; the same object is returned on every call.</summary>
        public TrackingConfiguration<T> Configure<T>()
        {
            object config;
            if (!configurations.TryGetValue(typeof(T), out config))
            {
                config = new TrackingConfiguration<T>();
                configurations[typeof(T)] = config;
            }
            return (TrackingConfiguration<T>)config;
        }
    }
}
