/*
 * Serilog enrichers that stamp log events with the environment type and the entry assembly's
 * product version under "gitBranch". A third adds the environment and release channel names held
 * by LogInit. The file also defines a per-thread scope flag that suppresses a code enricher. Every
 * enricher uses AddPropertyIfAbsent, so a property already on the event is kept. The first two
 * enrichers cache their value in a static field after the first successful lookup.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Serilog.Core;
using Serilog.Events;

namespace WelsaDex.Diagnostics
{
    internal class EnvironmentTypeEnricher : ILogEventEnricher
    {
        private static string environmentTypeCache = null;
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            var environmentType = EnvironmentType;
            if (environmentType != null)
            {
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("environmentType", environmentType));
            }
        }

        private static string EnvironmentType
        {
            get
            {
                try
                {
                    // The setting is only read while the cache is null. Once it holds either the
                    // setting or the machine name, no further reads happen. A failed read leaves
                    // it null and falls through to the machine-name fallback.
                    if (Utils.IsNull(environmentTypeCache))
                    {
                        environmentTypeCache = System.Configuration.ConfigurationManager.AppSettings["EnvironmentType"];
                    }
                }
                catch
                {
                    //  something happened and we couldn't read the app settings value, so revert to machine name.
                }

                // A missing, blank, whitespace or unreadable setting is replaced by the machine
                // name, so this getter always returns a value.
                if (string.IsNullOrWhiteSpace(environmentTypeCache))
                {
                    environmentTypeCache = Environment.MachineName;
                }
                return environmentTypeCache;
            }
        }
    }

    internal class BranchEnricher : ILogEventEnricher
    {
        private static string assemblyInformationalVersionCache = null;
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            var assemblyInformationalVersion = AssemblyInformationalVersion;
            if (assemblyInformationalVersion != null)
            {
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("gitBranch", assemblyInformationalVersion));
            }
        }

        private static string AssemblyInformationalVersion
        {
            get
            {
                // Caches the first non-null ProductVersion. A null result is looked up again on
                // the next event.
                return assemblyInformationalVersionCache
                    ?? (assemblyInformationalVersionCache = FileVersionInfo.GetVersionInfo(BuildVersionUtils.EntryAssemblyLocation).ProductVersion);
            }
        }
    }
    
    /// <summary>
    /// Same stack pattern as the other FlaggedScope subclasses. SuppressCodeEnricher is true only
    /// while the innermost open scope on this thread was created with true. The constructor is
    /// internal, so only this assembly opens such scopes.
    /// </summary>
    public sealed class SuppressCodeEnricherScope : FlaggedScope
    {
        internal static readonly ThreadLocal<Stack<bool>> SuppressCodeEnricherEnabledStack = new ThreadLocal<Stack<bool>>(() => new Stack<bool>());
        protected override ThreadLocal<Stack<bool>> EnabledStack
        {
            get { return SuppressCodeEnricherEnabledStack; }
        }

        internal static bool SuppressCodeEnricher
        {
            get { return IsEnabled(SuppressCodeEnricherEnabledStack);}
        }

        internal SuppressCodeEnricherScope(bool enabled) : base(enabled) { }
    }

    internal class OctopusEnricher : ILogEventEnricher
    {
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            // Each of the two names is added only when LogInit holds a non-null value for it.
            if (null != LogInit.OctopusEnvironmentName)
            {
                logEvent.AddPropertyIfAbsent(
                    propertyFactory.CreateProperty("octopusEnvironmentName", LogInit.OctopusEnvironmentName));
            }

            if (null != LogInit.OctopusReleaseChannelName)
            {
                logEvent.AddPropertyIfAbsent(
                    propertyFactory.CreateProperty("octopusReleaseChannelName", LogInit.OctopusReleaseChannelName));
            }
        }
    }
}
