using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;

namespace WelsaDex
{
	/// <summary>
	/// All equality comparer based on predicate
	/// </summary>
	/// <typeparam name="T">Type that to be compare</typeparam>
	public class PredicateEqualityComparer<T> : EqualityComparer<T>
	{
		private readonly Func<T, T, bool> predicate;

		public PredicateEqualityComparer(Func<T, T, bool> predicate)
		{
			Errors.AssertNotNull(predicate);

			this.predicate = predicate;
		}

		public override bool Equals(T x, T y)
		{
			// Two nulls are equal and null never equals non-null, so the predicate is only called
			// with two non-null arguments.
			return x != null ? y != null && predicate(x, y) : y == null;
		}

		public override int GetHashCode(T obj)
		{
			// A constant hash forces every hashing container to fall back on Equals, which is the
			// only correct choice when the predicate's notion of equality is unknown.
			return 0;
		}
	}

	/// <summary>
	/// Utility for dump an object with full content of the object, such as its children properties.
	/// </summary>
	public class ObjectDumper
	{
		public object Object { get; private set; }
		public string TextDump { get { return sb.ToString(); } }

		private StringBuilder sb = new StringBuilder();
		private int maxDepth;
		private int maxElements;
		private bool includeNulls;
		private bool includePasswords;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="o">The object to be dumped.</param>
		/// <param name="maxDepth">Max depth of lines. 0 will only dump the object itself.</param>
		/// <param name="maxElements">Max elements in collection.</param>
		/// <param name="includeNullValues">Include null values</param>
		/// <param name="includePasswords">Whether to include passwords or not.</param>
		public ObjectDumper(object o, int maxDepth, int maxElements, bool includeNullValues = true, bool includePasswords = false)
		{
			Object = o;
			this.maxDepth = maxDepth;
			this.maxElements = maxElements;
			this.includeNulls = includeNullValues;
			this.includePasswords = includePasswords;

			// The whole dump is produced in the constructor; TextDump only reads the result.
			Dump();
		}

		private void Dump()
		{
			// The visited set uses the objects' own Equals and GetHashCode, so two distinct but
			// equal objects are treated as one, and the second is skipped.
			Dictionary<object, bool> objectDictionary = new Dictionary<object, bool>();
			Dump(this.Object, 0, objectDictionary);
		}

		private void Dump(object o, int level, Dictionary<object, bool> objectDictionary)
		{
			Type baseType = o == null ? null : o.GetType();
			Dump(o, baseType, null, level, objectDictionary);
		}

		private void Dump(object obj, Type type, string name, int level, Dictionary<object, bool> objectDictionary)
		{
			// Get just the name of the type, not the full namespace.
			string baseTypeName = null == type ? String.Empty : type.Name;

			// Do not recurse beyond this many levels
			if (level >= this.maxDepth)
			{
				this.sb.AppendLine(this.Pad(level, "{0} ({1}): ...", name, baseTypeName));
				return;
			}

			// If we get a null object, return information about it - it's either null OR it doesn't know its own type.
			if (obj == null)
			{
				if (this.includeNulls)
				{
					this.sb.AppendLine(this.Pad(level, "{0} ({1}): (null)", name, baseTypeName));
				}

				return;
			}

			// text-dumping the prototypes of methods / Reflection types will cause needless disk thrashing, and gigabytes of logs (which kills customer support).
			// Always replace these with "..."
			if (type.FullName.StartsWith("System.Reflection.", StringComparison.Ordinal))
			{
				this.sb.AppendLine(this.Pad(level, "{0} ({1}): ...", name, baseTypeName));
				return;
			}

			// These indicate that they are primitive types, so print the value directly.
			if (type.IsPrimitive || obj is String || obj is Guid || obj is DateTime)
			{
				this.DumpPrimitive(obj, type, name, level);
				return;
			}

			// If we already saw this object, do not recurse into it
			if (!obj.GetType().IsValueType && objectDictionary.ContainsKey(obj))
			{
				// An object already visited is skipped without printing any line, so repeated
				// references disappear from the output rather than being marked.
				return;
			}

			objectDictionary[obj] = true;

			this.DumpComposite(obj, type, name, level, objectDictionary);
		}

		private void DumpPrimitive(object o, Type type, string name, int level)
		{
			string typeName = null == type ? String.Empty : type.Name;

			if (!this.includePasswords)
			{
				// The field name and the value text are both checked, so any string value
				// containing "password" is masked as well.
				if (Utils.SafeToStringNeutral(name).CaseInsensitiveContains("password") ||
					Utils.SafeToStringNeutral(o).CaseInsensitiveContains("password"))
				{
					o = "********";
				}
			}

			sb.AppendLine(name == null ? this.Pad(level, "({0}) {1}", typeName, o) : this.Pad(level, "{0} ({1}): {2}", name, typeName, o));
		}

		private void DumpComposite(object o, Type type, string name, int level, Dictionary<object, bool> objectDictionary)
		{
			string typeName = null == type ? String.Empty : type.Name;

			this.sb.Append(name == null ? this.Pad(level, "({0})", typeName) : this.Pad(level, "{0} ({1}):", name, typeName));

			string stringValue = Utils.SafeToStringNeutral(o);
			// The object's text is shown only when ToString was overridden, because the default
			// ToString returns the full type name.
			if (String.CompareOrdinal(stringValue, typeName) != 0)
			{
				this.sb.Append(" " + stringValue);
			}

			this.sb.AppendLine();

			// Dictionaries are tested first because most of them are also an ICollection; checked
			// later, they would be listed as entries and not as keys with values.
			IDictionary dictionary = o as IDictionary;
			if (dictionary != null)
			{
				this.DumpDictionary(dictionary, level, objectDictionary);
				return;
			}

			ICollection collection = o as ICollection;
			if (collection != null)
			{
				this.DumpCollection(collection, level, objectDictionary);
				return;
			}


			// Use a reflection function to get something resembling a "field", so that we can iterate over all of the "fields"
			// in the type
			var properties = o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty);
			foreach (var property in properties)
			{
				try
				{
					this.DumpMember(o, property, level, objectDictionary);
				}
				catch
				{
					// Nothing to do here - this is simple "probing" to see what the properties of an object are
				}
			}
		}

		private void DumpCollection(ICollection collection, int level, Dictionary<object, bool> objectDictionary)
		{
			int numberOfItems = 0;

			foreach (object item in collection)
			{
				this.Dump(item, level + 1, objectDictionary);

				// The item count is checked after each dump, so exactly maxElements items are
				// printed before "...". The marker also appears when the collection holds exactly
				// maxElements items.
				if (++numberOfItems >= this.maxElements)
				{
					this.sb.AppendLine(this.Pad(level + 1, "..."));
					break;
				}
			}
		}

		private void DumpDictionary(IDictionary dictionary, int level, Dictionary<object, bool> objectDictionary)
		{
			int numberOfItems = 0;
			foreach (object key in dictionary.Keys)
			{
				sb.AppendLine(this.Pad(level + 1, "[{0}] ({1}):", key, key.GetType().Name));
				// Values are placed two levels down so they sit under their key line; the key
				// itself is printed with its own ToString and is never expanded.
				this.Dump(dictionary[key], level + 2, objectDictionary);

				if (++numberOfItems >= this.maxElements)
				{
					sb.AppendLine(this.Pad(level + 1, "..."));
					break;
				}
			}
		}

		private void DumpMember(object o, PropertyInfo propertyInfo, int level, Dictionary<object, bool> objectDictionary)
		{
			string memberName = propertyInfo.Name;

			// StackTrace is skipped because its text is long and multi-line.
			if (String.CompareOrdinal(memberName, "StackTrace") == 0)
			{
				return;
			}

			// Indexed properties are skipped because they need arguments that cannot be supplied.
			if (propertyInfo.CanRead && !Utils.HasData(propertyInfo.GetIndexParameters()))
			{
				try
				{
					this.Dump(propertyInfo.GetValue(o, null), propertyInfo.PropertyType, memberName, level + 1, objectDictionary);
				}
				catch
				{
					// Nothing to do here - this is simple "probing" to see what the properties of an object are
				}
			}
		}

		/// <summary>
		/// Used to align text vertically and horizontally.
		/// </summary>
		/// <param name="level">The level of indentation for the current line.</param>
		/// <param name="msg">The message format number (a la String.Format()).</param>
		/// <param name="args">Parameter array to be inserted according to the msg format.</param>
		/// <returns>A string padded with the correct amount of indentation and any formatted parameters.</returns>
		private string Pad(int level, string msg, params object[] args)
		{
			// Using CurrentCulture will cause string mismatch regression for LogCompareTests on non-English systems.
			// Using InvariantCulture will honor staying with the same language regardless of system setting for number/date.
			string message = String.Format(CultureInfo.InvariantCulture, msg, args);
			// Each level adds four spaces of indentation: level 2 prefixes eight.
			return message.PadLeft((level * 4) + message.Length);
		}
	}
}
