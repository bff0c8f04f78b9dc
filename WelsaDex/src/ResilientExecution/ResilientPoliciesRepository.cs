/*
 * Keeps one named set of ResilientPolicy objects per repository name in a static registry, so
 * every instance created with the same name, compared case-insensitively, sees the same policies.
 * Each policy is stored as a Lazy and built by its provider the first time it is asked for.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace WelsaDex.ResilientExecution
{
    /// <summary>
    /// Registered <see cref="ResilientPolicy"/> for managed access via name.
    /// </summary>
    public class ResilientPoliciesRepository
    {
        #region Static Read-Only Fields
        /// <summary>
        /// Lazy initialized <see cref="ResilientPolicy"/> repository to avoid time taken to construct the wrapped policy if not needed.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Lazy<ConcurrentDictionary<string, Lazy<ResilientPolicy>>>> policyRepositoryRegistry =
            new ConcurrentDictionary<string, Lazy<ConcurrentDictionary<string, Lazy<ResilientPolicy>>>>(StringComparer.OrdinalIgnoreCase);
        #endregion // Static Read-Only Fields

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="repositoryName"></param>
        public ResilientPoliciesRepository(string repositoryName)
        {
            Errors.AssertNotNullNorWhiteSpace(repositoryName, nameof(repositoryName));

            RepositoryName = repositoryName;
            // TryAdd keeps the first entry for a name and ignores later ones, so constructing a
            // repository again never clears its policies.
            policyRepositoryRegistry.TryAdd(RepositoryName, new Lazy<ConcurrentDictionary<string, Lazy<ResilientPolicy>>>(() => new ConcurrentDictionary<string, Lazy<ResilientPolicy>>(StringComparer.OrdinalIgnoreCase)));
        }
        #endregion // Constructors

        #region Properties
        public string RepositoryName { get; }

        private ConcurrentDictionary<string, Lazy<ResilientPolicy>> PolicyRepository
        {
            get
            {
                // The constructor always registered this name and nothing removes it, so the
                // indexer finds it.
                return policyRepositoryRegistry[RepositoryName].Value;
            }
        }
        #endregion // Properties

        #region Methods
        public ResilientPolicy AddOrGetExistingPolicy(string policyName, Func<ResilientPolicy> policyProvider)
        {
            Errors.AssertNotNullNorWhiteSpace(policyName, nameof(policyName));
            Errors.AssertNotNull(policyProvider, nameof(policyProvider));

            // A fresh Lazy is made on every call, but GetOrAdd stores only one per name and
            // returns the stored one, so a later provider for an existing name is never run and
            // its caller gets the first policy.
            var lazyPolicy = this.PolicyRepository.GetOrAdd(policyName, new Lazy<ResilientPolicy>(policyProvider));
            Errors.AssertNotNull(lazyPolicy, nameof(lazyPolicy));

            // policyProvider will only be executed once
            return lazyPolicy.Value;
        }
        #endregion // Methods
    }
}
