/*
 * Gathers named properties and pushes them onto Serilog's LogContext in one call. Disposing the
 * returned handle removes them again.
 */
using System;
using System.Collections.Generic;
using Serilog.Context;
using Serilog.Core;
using Serilog.Core.Enrichers;

namespace WelsaDex.Diagnostics
{
    public class LogContextPropertyBuilder : ILogContextPropertyBuilder
    {
        private List<PropertyEnricher> properties = new List<PropertyEnricher>();

        public ILogContextPropertyBuilder WithProperty(string propertyName, object propertyValue, bool destructureObjects = false)
        {
            Errors.AssertNotNullNorWhiteSpace(propertyName, nameof(propertyName));
            properties.Add(new PropertyEnricher(propertyName, propertyValue, destructureObjects));
            return this;
        }

        public IDisposable Build()
        {
            // Returns null when Serilog is off. A using statement accepts null, so callers need no
            // check.
            if (!LogInit.SerilogEnabled) return null;

            // Takes a snapshot, so later WithProperty calls don't change what this push carries.
            var properties = this.properties.ToArray();
            return Serilog.Context.LogContext.Push(properties);
        }
    }
}
