/*
 * Keeps two views of an entity's extended properties: a case-insensitive Hashtable of names to
 * values that callers edit, and a private snapshot of the ExtendedProperty entities it was built
 * from. WereExtendedPropertiesChanged compares the two views and records the result.
 * UpdateExistingExtendedProperties acts only after that call has found a change; it folds synced
 * entities into the snapshot and drops names the caller removed. The GetOld methods read the
 * snapshot, so they return values as they were before editing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;

namespace WelsaDex.PowerShell.DTOs.BT
{
    public abstract class ExtensibleEntityDTO : EntityDTO
    {
        private Dictionary<string, ExtendedProperty> extendedPropertyNameToEntityDictionary;
        private bool wereExtendedPropertiesChanged;

        protected abstract Guid GenericOrganizationId { get; }
        public Hashtable ExtendedProperties { get; set; }

        public ExtensibleEntityDTO() { }
        /// <summary>
        /// Only this constructor fills both views. Names that repeat, even if they differ only in
        /// case, make construction throw ArgumentException.
        /// </summary>
        public ExtensibleEntityDTO(ExtendedProperty[] extendedPropertyEntities)
        {
            ExtendedProperties = extendedPropertyEntities == null
                ? new Hashtable(StringComparer.OrdinalIgnoreCase)
                : new Hashtable(extendedPropertyEntities.ToDictionary(e => e.Name, e => e.Value.Value), StringComparer.OrdinalIgnoreCase);

            extendedPropertyNameToEntityDictionary = extendedPropertyEntities == null
                ? new Dictionary<string, ExtendedProperty>(StringComparer.OrdinalIgnoreCase)
                : extendedPropertyEntities.ToDictionary(e => e.Name, e => e, StringComparer.OrdinalIgnoreCase);
        }

        public Guid GetGenericOrganizationId()
        {
            return this.GenericOrganizationId;
        }

        // Detects if ExtendedProperties was changed.
        public bool WereExtendedPropertiesChanged()
        {
            // A different count means the properties changed. Otherwise every snapshot name must
            // still be present with an equal string value; a value replaced by a non-string throws
            // InvalidCastException here.
            if (this.extendedPropertyNameToEntityDictionary.Count != this.ExtendedProperties.Count)
            {
                this.wereExtendedPropertiesChanged = true;
                return true;
            }

            foreach (var keyValue in this.extendedPropertyNameToEntityDictionary)
            {
                var key = keyValue.Key;
                if (!this.ExtendedProperties.ContainsKey(key) || (string)this.ExtendedProperties[key] != keyValue.Value.Value.Value)
                {
                    this.wereExtendedPropertiesChanged = true;
                    return true;
                }
            }

            this.wereExtendedPropertiesChanged = false;
            return false;
        }

        public void UpdateExistingExtendedProperties(Dictionary<Guid, List<ExtendedProperty>> syncedExtendedPropertyEntityDictionary)
        {
            Errors.AssertNotNull(syncedExtendedPropertyEntityDictionary, "syncedExtendedPropertyEntityDictionary");

            if (!this.wereExtendedPropertiesChanged)
            {
                return;
            }

            // Add new extended properties
            foreach (var extendedProperty in syncedExtendedPropertyEntityDictionary[this.Id])
            {
                // Synced entities for this Id overwrite or add snapshot entries by name. An Id
                // missing from the dictionary throws KeyNotFoundException.
                this.extendedPropertyNameToEntityDictionary[extendedProperty.Name] =
                    extendedProperty;
            }

            // Remove deleted extended properties
            this.extendedPropertyNameToEntityDictionary.Keys
                .Where(key => !this.ExtendedProperties.ContainsKey(key))
                .ToArray()
                .ForEach(key =>
                    {
                        // The keys were copied with ToArray first, because removing from a
                        // Dictionary while enumerating its Keys throws InvalidOperationException.
                        this.extendedPropertyNameToEntityDictionary.Remove(key);
                    });
            this.wereExtendedPropertiesChanged = false;
        }

        /// <summary>
        /// Lazy: names are looked up only as the sequence is enumerated, and an unknown name throws
        /// KeyNotFoundException at that point.
        /// </summary>
        public IEnumerable<ExtendedProperty> GetOldExtendedPropertyEntities(params string[] propertyNames)
        {
            foreach (var key in propertyNames)
            {
                yield return this.extendedPropertyNameToEntityDictionary[key];
            }
        }

        public Hashtable GetOldExtendedProperties()
        {
            // The Hashtable built from this dictionary uses default key equality, so its lookups
            // are case-sensitive, unlike ExtendedProperties.
            return new Hashtable(this.extendedPropertyNameToEntityDictionary.ToDictionary(keyValue => keyValue.Key, keyValue => keyValue.Value.Value.Value, StringComparer.OrdinalIgnoreCase));
        }

        public ExtendedProperty[] GetOldExtendedPropertyEntities()
        {
            return this.extendedPropertyNameToEntityDictionary.Values.ToArray();
        }
    }
}
