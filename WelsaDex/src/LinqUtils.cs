using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

using WelsaDex.Diagnostics;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace WelsaDex
{
	/// <summary>
	/// Linq APIs implemented using C# 4.0 syntax
	/// </summary>
	public static class LinqUtils
	{
		/// <summary>
		/// Partition a sequence into chunks of memory sharing IEnumerables by batches of size.
		/// This results in an IEnumerable of IEnumerables where each inner Enumerable has a maximum
		/// of size elements.
		/// </summary>
		/// <typeparam name="T">Element type</typeparam>
		/// <param name="source">Enumerable to split into batches</param>
		/// <param name="size">Batch size, must greater than 0</param>
		/// <returns>Batched Enumerable</returns>
		public static IEnumerable<IEnumerable<T>> Batch<T>(this IEnumerable<T> source, int size)
		{
			// Assertions run only when the first batch is pulled, because this is an iterator
			// method; a null source or a size of zero or less fails lazily, not at the call.
			Errors.AssertNotNull(source, "source");

			Errors.Assert(size > 0);

			T[] batch = null;
			int count = 0;

			foreach (var item in source)
			{
				if (Utils.IsNull(batch))
				{
					// A fresh array per batch is required because full batches are yielded without
					// copying; reusing one buffer would overwrite batches the caller still holds.
					batch = new T[size];
				}

				batch[count++] = item;

				if (count >= size)
				{
					// The full-size array itself is handed out, so a caller that keeps it keeps
					// this exact buffer; it is never touched again after batch is reset below.
					yield return batch;

					batch = null;
					count = 0;
				}
			}

			// The trailing partial batch is trimmed to its real count. For 7 items with size 3
			// this yields [3], [3], then a 1-element array instead of a 3-slot array with two
			// default entries. An empty source yields no batches at all.
			if (!Utils.IsNull(batch) && count > 0)
			{
				yield return batch.Take(count).ToArray();
			}
		}

		/// <summary>
		/// Provides a generic method to mask off a value from an enum without the need to cast to/from an int.
		/// </summary>
		/// <typeparam name="T">The type of enum</typeparam>
		/// <param name="source">The source enum value</param>
		/// <param name="value">The value to be removed</param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static T Remove<T>(this Enum source, T value)
		{
			Errors.AssertNotNull(value, String.Format("{0} should not be null.", nameof(value)));

			// The unboxing casts only succeed when both the enum and T are int-backed; a long- or
			// byte-backed enum, or a T that is not an int-backed enum, throws InvalidCastException
			// here. Example: source 0b0111, value 0b0010 gives 0b0101.
			int leftValue = (int)(object)source;
			int rightValue = (int)(object)value;
			return (T)(object)(leftValue & ~rightValue);
		}

		/// <summary>
		/// Return a non-deep clone of the object
		/// </summary>
		/// <typeparam name="T">Object type</typeparam>
		/// <param name="obj">Object instance</param>
		/// <returns>Cloned object </returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static T CloneObject<T>(this T obj)
			where T : class
		{
			Errors.AssertNotNull(obj, String.Format("{0} should not be null.", nameof(obj)));

			// MemberwiseClone is protected on Object, so it has to be reached through reflection
			// with NonPublic; the copy shares every reference-typed field with the original.
			var mi = obj.GetType().GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
			Errors.AssertNotNull(mi);
			return (T)mi.Invoke(obj, null);
		}

		/// <summary>
		/// Return a deep clone of the object.
		/// A clone is a new object with properties whose values are value copies of the the original object.
		/// For properties that are objects of a reference type, a new object is also created.
		/// 
		/// For example:
		/// Person my_orange = new Person("OrangeShirt", "Orange");
		/// Person my_apple = new Person("Apple", "Red", "Green");
		/// 
		/// my_orange = (Person)my_apple.DeepClone();
		/// 
		/// string shirt_str = my_orange.shirt.color;
		/// my_apple.Shirt.color = "Purple";
		/// 
		/// string shirt_str2 = my_orange.shirt.color;
		/// "Orange" is still the same, as my_orange.shirt is a different object and isn't a reference with my_apple's shirt.
		/// 
		/// Without DeepClone (direct asignment):
		/// string shirt_str2 = my_orange.shirt.color;
		/// "Orange" simply becomes the new color of my_apple's shirt. All references of other objects to shirt will also change accordingly.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="source">The instance of the object to be cloned</param>
		/// <returns></returns>
		public static T Clone<T>(this T source)
			where T : class
		{
			// Return default if source is null
			if (source == null)
			{
				return default(T);
			}

			// Replace makes the deserializer build new collections and objects instead of
			// appending to ones the constructor already created, which would otherwise duplicate
			// list items in the copy. Only what JSON serialization can round-trip is copied, so
			// ignored or non-public members fall back to their defaults.
			var setting = new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace };
			return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source), setting);
		}

		/// <summary>
		/// Return string as byte array
		/// </summary>
		/// <returns>bytes</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static byte[] AsBytes(this string source)
		{
			Errors.AssertNotNull(source, "source");

			// Each char is narrowed to its low byte, one byte per char; characters above 0xFF lose
			// their high byte, so this is not an encoding and round-trips only for text in the
			// 0x00–0xFF range.
			var bytes = new byte[source.Length];
			for (var i = 0; i < source.Length; i++)
			{
				bytes[i] = (byte)source[i];
			}
			return bytes;
		}

		/// <summary>
		/// Return string builder as byte array
		/// </summary>
		/// <returns>bytes</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static byte[] AsBytes(this StringBuilder source)
		{
			Errors.AssertNotNull(source, "source");

			// Same one-byte-per-char narrowing as the string overload; characters above 0xFF lose
			// their high byte.
			var bytes = new byte[source.Length];
			for (var i = 0; i < source.Length; i++)
			{
				bytes[i] = (byte)source[i];
			}
			return bytes;
		}

		/// <summary>
		/// Returns a string from the byte array.
		/// </summary>
		/// <returns>string</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static string AsString(this byte[] source)
		{
			Errors.AssertNotNull(source, "source");

			// Each byte becomes the char with the same code (0x00–0xFF), the inverse of AsBytes;
			// no text encoding is applied.
			var stringChars = new StringBuilder(source.Length);
			foreach (var b in source)
			{
				stringChars.Append((char)b);
			}

			return stringChars.ToString();
		}

		/// <summary>
		/// Returns a string builder from the byte array.
		/// </summary>
		/// <returns>string</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static StringBuilder AsStringBuilder(this byte[] source)
		{
			Errors.AssertNotNull(source, "source");

			// Same byte-to-char mapping as AsString, returned unfinished so the caller can keep
			// appending.
			var stringChars = new StringBuilder(source.Length);
			foreach (var b in source)
			{
				stringChars.Append((char)b);
			}

			return stringChars;
		}

		/// <summary>
		/// Return an array if source is already an array; otherwise, convert source to an array.
		/// </summary>
		/// <typeparam name="T">Element type</typeparam>
		/// <param name="source">Original enumerable instance</param>
		/// <returns>An array referring to source if possible; otherwise, an array with new content.</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static T[] AsArray<T>(this IEnumerable<T> source)
		{
			Errors.AssertNotNull(source, "source");

			// When source is already a T[], the same instance is returned, so writes to the result
			// also change the caller's array.
			T[] array = source as T[];
			if (array != null)
			{
				return array;
			}

			return source.ToArray();
		}

		/// <summary>
		/// Return an array if source is already an array; otherwise, convert source to an array.
		/// </summary>
		/// <typeparam name="T">Element type</typeparam>
		/// <param name="source">Original enumerable instance</param>
		/// <returns>An array referring to source if possible; otherwise, an array with new content.</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static object[] AsObjectArray<T>(this IEnumerable<T> source)
		{
			Errors.AssertNotNull(source, "source");

			// Covariance lets an array of a reference type match object[] here and be returned
			// as-is; arrays of value types fail the cast and are boxed into a new array.
			object[] array = source as object[];
			if (array != null)
			{
				return array;
			}

			return source.Cast<object>().ToArray();
		}

		/// <summary>
		/// Replaces all occurrences of a pattern in source string using the specified replacement where the given pattern should be treated as a simple case insensitive 
		/// string pattern and not regular expression.
		/// </summary>
		/// <param name="source">Original source string for spliting</param>
		/// <param name="pattern">The pattern to search for</param>
		/// <param name="replacement">The replacement string</param>
		/// <returns>new object with replaced</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static string CaseInsensitiveReplace(this string source, string pattern, string replacement)
		{
			Errors.AssertNotNull(source, "source");

			// Escaping the pattern makes it match literally. The replacement is still parsed for
			// substitutions, so a "$" in it is not copied through verbatim.
			return Regex.Replace(source, Regex.Escape(pattern), replacement, RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// See if a string contains specified string in case insensitive way
		/// </summary>
		/// <param name="source">The string that expected to contain</param>
		/// <param name="toCheck">The containing content to check</param>
		/// <returns>true if contains specified string</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static bool CaseInsensitiveContains(this string source, string toCheck)
		{
			Errors.AssertNotNull(source, "source");
			// An empty or whitespace-only toCheck is rejected instead of trivially matching at
			// index 0.
			Errors.AssertNotNullNorWhiteSpace(toCheck);

			return source.IndexOf(toCheck, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		/// <summary>
		/// Whether shallow equals to another T object compared all valued properties' values
		/// </summary>
		/// <typeparam name="T">Object type</typeparam>
		/// <param name="firstObject">First object</param>
		/// <param name="secondObject">Second object to compare to</param>
		/// <param name="filter">Optional filter to select what the properties to check</param>
		/// <returns>true if all specified properties are equal; false otherwise</returns>
		public static bool ShallowEqualsToObject<T>(this T firstObject, T secondObject, Func<PropertyInfo, bool> filter = null)
			where T : class
		{
			Type type = typeof(T);
			// DeclaredOnly limits the comparison to properties declared on T itself; properties
			// inherited from base classes are never compared.
			PropertyInfo[] properties = type.GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty);
			if (filter != null)
			{
				properties = properties.Where(filter).ToArray();
			}

			foreach (PropertyInfo property in properties)
			{
				try
				{
					object firstObjValue = property.GetValue(firstObject, null);
					object secondObjectValue = property.GetValue(secondObject, null);
					if (firstObjValue == null)
					{
						if (secondObjectValue != null)
						{
							return false;
						}

						continue;
					}

					// The check uses the declared property type, so an object-typed property
					// holding a comparable value still goes through Equals.
					if (!typeof(IComparable).IsAssignableFrom(property.PropertyType))
					{
						if (!firstObjValue.Equals(secondObjectValue))
						{
							return false;
						}

						continue;
					}

					IComparable comparableFirstObjectValue = firstObjValue as IComparable;
					Errors.AssertNotNull(comparableFirstObjectValue);
					if (comparableFirstObjectValue.CompareTo(secondObjectValue) != 0)
					{
						return false;
					}
				}
				catch (Exception exc)
				{
					exc.LogError("Cannot compare properties | Property: {propertyName} | Type: {propertyType}", property.Name, type.ToString());
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Return the set of field names being different in these two T objects.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="firstObject"></param>
		/// <param name="secondObject"></param>
		/// <param name="filter">Optional filter to select what the properties to check</param>
		/// <returns></returns>
		public static HashSet<string> GetModifiedFieldNameSet(this object firstObject, object secondObject, Func<PropertyInfo, bool> filter = null)
		{
			if (firstObject == null || secondObject == null)
			{
				return new HashSet<string>();
			}

			Type firstType = firstObject.GetType();
			// Mismatched types return an empty set, which is indistinguishable from "no
			// differences", just like a null argument.
			if (!firstType.IsAssignableFrom(secondObject.GetType()))
			{
				return new HashSet<string>();
			}

			PropertyInfo[] properties = firstType.GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty);
			if (filter != null)
			{
				properties = properties.Where(filter).ToArray();
			}

			HashSet<string> modifiedFields = new HashSet<string>();

			foreach (PropertyInfo property in properties)
			{
				try
				{
					object firstObjValue = property.GetValue(firstObject, null);
					object secondObjectValue = property.GetValue(secondObject, null);
					if (firstObjValue == null)
					{
						if (secondObjectValue != null)
						{
							modifiedFields.Add(property.Name);
						}

						continue;
					}

					if (!typeof(IComparable).IsAssignableFrom(property.PropertyType))
					{
						if (!firstObjValue.Equals(secondObjectValue))
						{
							modifiedFields.Add(property.Name);
						}

						continue;
					}

					IComparable comparableFirstObjectValue = firstObjValue as IComparable;
					Errors.AssertNotNull(comparableFirstObjectValue);
					if (comparableFirstObjectValue.CompareTo(secondObjectValue) != 0)
					{
						modifiedFields.Add(property.Name);
					}
				}
				catch (Exception exc)
				{
					exc.LogError("Cannot compare properties | Property: {propertyName} | Type: {propertyType}", property.Name, firstType.ToString());
				}
			}

			return modifiedFields;
		}

		/// <summary>
		/// Return distinct sets of T based on predicate to compare
		/// </summary>
		/// <typeparam name="T">Element type</typeparam>
		/// <param name="source">Source that contains T objects</param>
		/// <param name="predicate">Predicate most of the time will be an element selector provider to select the properties to compare.</param>
		/// <returns>Distinct T objects</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static IEnumerable<T> Distinct<T>(this IEnumerable<T> source, Func<T, T, bool> predicate)
		{
			Errors.AssertNotNull(source, "source");

			// The comparer always reports hash 0, so every element lands in one bucket and
			// Distinct makes quadratic predicate calls; a null predicate is rejected by the
			// comparer's constructor.
			return source.Distinct(new PredicateEqualityComparer<T>(predicate));
		}

		/// <summary>
		/// ForEach like Linq Syntax extension
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="source"></param>
		/// <param name="action"></param>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
		{
			Errors.AssertNotNull(source, "source");

			foreach (var obj in source)
			{
				action(obj);
			}
		}

		/// <summary>
		/// ForEach with index argument be provided.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="source"></param>
		/// <param name="action"></param>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static void ForEachWithIndex<T>(this IEnumerable<T> source, Action<T, int> action)
		{
			Errors.AssertNotNull(source, "source");

			int index = 0;
			foreach (var obj in source)
			{
				action(obj, index++);
			}
		}

		/// <summary>
		/// An exceptions may contain many layer inner exceptions. Some exceptions may contains messages of mulitple lines
		/// and some exceptions may have multiple lines of white spaces. This function returns non-empty message lines of
		/// all inner exceptions of the exception.
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static string[] GetInnerExceptionMessages(this Exception source)
		{
			Errors.AssertNotNull(source, "source");

			return GetInnerExceptions(source)
				.Where(a => !String.IsNullOrWhiteSpace(a.Message))
				.Select(a => a.Message)
				.ToArray();
		}

		/// <summary>
		/// Return all inner exceptions from this exception including this exception itself
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static Exception[] GetInnerExceptions(this Exception source)
		{
			Errors.AssertNotNull(source, "source");

			List<Exception> exceptions = new List<Exception>();
			// The walk follows only InnerException; the inner list of an AggregateException beyond
			// the first is not included.
			for (Exception ex = source; ex != null; ex = ex.InnerException)
			{
				exceptions.Add(ex);
			}

			return exceptions.ToArray();
		}

		/// <summary>
		/// Compara if the both byte arrays are match
		/// </summary>
		/// <param name="array1">first byte array</param>
		/// <param name="array2">second byte array</param>
		/// <returns></returns>
		public static bool IsEqual(this byte[] array1, byte[] array2)
		{
			if (array1 == null || array2 == null)
			{
				return false;
			}

			if (array1 == array2)
			{
				return true;
			}

			if (array1.Length != array2.Length)
			{
				return false;
			}

			// Two distinct empty arrays are reported as not equal, while the same empty array
			// instance passed twice returns true from the reference check above.
			if (array1.Length == 0 || array2.Length == 0)
			{
				return false;
			}

			return array1.IndexOf(array2) == 0;
		}

		static public int IndexOf(this byte[] source, byte[] search)
		{
			Errors.AssertNotNull(source, "source");
			Errors.AssertNotNull(search);

			if (search.Length > source.Length)
			{
				return -1;
			}

			// The upper bound stops where the remaining tail is shorter than search. An empty
			// search leaves found false on every pass, so the result is -1 rather than 0.
			for (var i = 0; i <= source.Length - search.Length; i++)
			{
				var found = false;
				for (var j = 0; j < search.Length; j++)
				{
					found = source[i + j] == search[j];
					if (!found)
					{
						break;
					}
				}

				if (found)
				{
					return i;
				}
			}

			return -1;
		}

		static public bool StartsWith(this byte[] source, byte[] search)
		{
			Errors.AssertNotNull(source, "source");
			Errors.AssertNotNull(search);

			// An empty search returns true for any non-null source.
			if (source.Length < search.Length)
			{
				return false;
			}

			for (int i = 0; i < search.Length; i++)
			{
				if (source[i] != search[i])
				{
					return false;
				}
			}

			return true;
		}

		static public string RightOf(this string source, int index)
		{
			Errors.AssertNotNull(source, "source");
			// index is the position of a separator that is itself excluded. For "key=value" and
			// index 3, the result is "value". An index equal to Length - 1 yields an empty string.
			Errors.Assert(index + 1 <= source.Length, "Index is out of bound.");

			return source.Substring(index + 1);
		}

		static public string RightOf(this string source, int index, int length)
		{
			Errors.AssertNotNull(source, "source");
			Errors.Assert(index + 1 <= source.Length, "Index is out of bound.");
			// Example: "abcdef", index 1 and length 2 gives "cd".
			Errors.Assert(index + 1 + length <= source.Length, "Length is out of bound.");

			return source.Substring(index + 1, length);
		}

		static public string LeftOf(this string source, int index)
		{
			Errors.AssertNotNull(source, "source");
			Errors.Assert(index + 1 <= source.Length, "Index is out of bound.");
			// The character at index is excluded. For "key=value" and index 3, the result is
			// "key".
			Errors.Assert(index >= 0, "Index is out of bound.");

			return source.Substring(0, index);
		}

		/// <summary>
		/// Link all messages of inner exceptions into a single string and each layer of exceptions are sperated by " => "
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static string LinkInnerExceptionMessages(this Exception source)
		{
			// Empty or whitespace-only messages are dropped, so no empty segment appears between
			// the arrows.
			return String.Join(" => ", source.GetInnerExceptionMessages());
		}

		/// <summary>
		/// Convert a stream into a byte array
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static byte[] ToBytes(this Stream source)
		{
			Errors.AssertNotNull(source, "source");

			var ms = new MemoryStream();
			source.CopyTo(ms);
			// Resetting Position has no effect on ToArray, which always returns the whole buffer.
			// Reading starts at the source stream's current position, not at its beginning.
			ms.Position = 0;
			return ms.ToArray();
		}

		/// <summary>
		/// Loads all types from the assembly without leaking Reflection errors.  Use this function with
		/// extreme caution, since it will attempt to load ALL types in the assembly, and generates a lot
		/// of troubling error messages.
		/// </summary>
		public static Type[] GetLoadableTypes(this Assembly assembly)
		{
			Errors.AssertNotNull(assembly);

			// Keeps the expected ReflectionTypeLoadException from being reported by the exception
			// interception for the duration of this scope.
			using (Log.SuppressExceptionIntercept)
			{
				try
				{
					return assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					// There will be NULLs in the type list, known to happen with dynamically generated assemblies (it is a .NET Framework bug).
					// There may also be types which failed to load.

					List<Type> types = new List<Type>();

					// e.Types lines up with the assembly's types, holding null for every type that
					// failed to load; only the non-null entries are kept.
					foreach (Type type in e.Types)
					{
						try
						{
							if (default(Type) != type) { types.Add(type); }
						}
						catch
						{
							Log.Verbose("Failed to add type {type} as a loadable type.", type);
						}
					}

					return types.ToArray();
				}
			}
		}

		/// <summary>
		/// Enumerates all loadable types in this assembly, and returns only the ones which contain the
		/// specified attribute
		/// </summary>
		public static Type[] GetLoadableTypesWithAttribute(this Assembly assembly, Type attributeType, bool inherit)
		{
			Errors.AssertNotNull(assembly);
			Errors.AssertNotNull(attributeType);
			Errors.Assert(attributeType.IsSubclassOf(typeof(Attribute)));

			// Types that did load are checked one by one, and any type whose attributes fail to
			// resolve is silently skipped.
			Type[] loadableTypes = GetLoadableTypes(assembly);
			Errors.AssertNotNull(loadableTypes);

			List<Type> result = new List<Type>();

			foreach (Type type in loadableTypes)
			{
				try
				{
					if (Attribute.IsDefined(type, attributeType, inherit))
					{
						result.Add(type);
					}
				}
				catch { }
			}

			return result.ToArray();
		}

		/// <summary>
		/// Return the first custom attribute of specified type, or null if the custom attribute doesn't exist
		/// </summary>
		/// <typeparam name="T">Type</typeparam>
		/// <param name="customAttributeProvider">Object provides custom attributes</param>
		/// <param name="inherit">Specifies whether to search this classifier's inheritance chain to find the attributes; otherwise, false. This parameter is ignored for properties and events; see Remarks.</param>
		/// <returns>The first custom attribute of specified type, or null if the custom attribute doesn't exist.</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static T GetFirstAttribute<T>(this ICustomAttributeProvider customAttributeProvider, bool inherit = false)
			where T : Attribute
		{
			Errors.AssertNotNull(customAttributeProvider);

			return customAttributeProvider.GetCustomAttributes(typeof(T), inherit).FirstOrDefault() as T;
		}

		/// <summary>
		/// Whether the enum type is a flag enum
		/// </summary>
		/// <param name="enumType">Enum type</param>
		/// <returns>True if the target enum is able to be stored as flags; otherwise, false.</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static bool IsEnumFlag(this Type enumType)
		{
			if (enumType == null)
			{
				return false;
			}

			Type underlyingType = Nullable.GetUnderlyingType(enumType);
			// A Nullable of an enum is not itself an enum, so IsEnum is false for it and the
			// method returns false.
			if (!enumType.IsEnum || (underlyingType != null && !underlyingType.IsEnum))
			{
				return false;
			}

			return enumType.GetFirstAttribute<FlagsAttribute>() != null;
		}

		/// <summary>
		/// Return the underlying type if the type is nullable; otherwise, return the original type.
		/// </summary>
		/// <param name="type">Types</param>
		/// <returns>The type itself or is underlying type if the original type is a nullable type.</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static Type GetNonNullableType(this Type type)
		{
			Errors.AssertNotNull(type);

			var t = Nullable.GetUnderlyingType(type);
			if (t != null)
			{
				return t;
			}

			return type;
		}

		/// <summary>
		/// Return default value for value type
		/// </summary>
		/// <param name="type">value type</param>
		/// <returns>Default value of specified value type</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static object GetDefaultValue(this Type type)
		{
			Errors.AssertNotNull(type, "{0} should not be null.", "type");

			if (!type.IsValueType)
			{
				// Reference types return null by default
				return null;
			}

			// Creating an instance of a value type without arguments gives its zeroed default, for
			// example 0 for int or a default Guid.
			return Activator.CreateInstance(type);
		}

		/// <summary>
		/// Trims the end of StringBuilder with all white space
		/// </summary>
		/// <param name="sb">the string builder to be trimmed</param>
		/// <returns>string builder with trimmed end</returns>
		public static StringBuilder TrimRight(this StringBuilder sb)
		{
			return TrimRight(sb, Char.IsWhiteSpace);
		}

		/// <summary>
		/// Trims the end of StringBuilder with a specified predicate
		/// </summary>
		/// <param name="sb">the string builder to be trimmed</param>
		/// <param name="trimCondition">the condition that a character is by which the string will be trimmed</param>
		/// <returns>the string with the end trimmed by the character</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static StringBuilder TrimRight(this StringBuilder sb, Predicate<char> trimCondition)
		{
			Errors.AssertNotNull(trimCondition, "trimCondition");

			if (sb.Length == 0)
			{
				return sb;
			}

			int index = sb.Length - 1;
			// The loop scans back to the last character that fails the condition. When every
			// character matches, index ends at -1 and the whole builder is cleared.
			for (; index > -1 && trimCondition(sb[index]); index--);
			if (index < sb.Length - 1)
			{
				// Example: "ab  " gives index 1, so two characters are removed starting at 2. The
				// builder is changed in place and also returned.
				sb.Remove(index + 1, sb.Length - index - 1);
			}

			return sb;
		}

		/// <summary>
		/// Trims the beginning of StringBuilder with all white space
		/// </summary>
		/// <param name="sb">the string builder to be trimmed</param>
		/// <returns>string builder with trimmed beginning</returns>
		public static StringBuilder TrimLeft(this StringBuilder sb)
		{
			return TrimLeft(sb, Char.IsWhiteSpace);
		}

		/// <summary>
		/// Trims the beginning of StringBuilder with a specified predicate
		/// </summary>
		/// <param name="sb">the string builder to be trimmed</param>
		/// <param name="trimCondition">the condition that a character is by which the string will be trimmed</param>
		/// <returns>the string builder with the beginning trimmed by the character</returns>
		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Microsoft.Usage recommends calling throw directly from here instead of going through Errors.AssertNotNull, but throwing here will have the same 'StackDetails' issue.")]
		public static StringBuilder TrimLeft(this StringBuilder sb, Predicate<char> trimCondition)
		{
			Errors.AssertNotNull(trimCondition, "trimCondition");

			if (sb.Length == 0)
			{
				return sb;
			}

			// We only need to compute the number of characters to remove, and then call Remove on that range
			// once, instead of repeatedly removing single characters.  Since the StringBuilder class has no high level methods to
			// "trim", like String.Trim(), this approach will be faster.
			int charsToRemove = 0;
			for (; charsToRemove < sb.Length && trimCondition(sb[charsToRemove]); charsToRemove++) ;

			if (charsToRemove == 0)
			{
				return sb;
			}
			else
			{
				return sb.Remove(0, charsToRemove);
			}
		}

		/// <summary>
		/// Get a substring of a specific string, safely
		/// </summary>
		/// <param name="value">The string to perform a substring.</param>
		/// <param name="startIndex">The 0-based index of the first character to include in the return value.</param>
		/// <param name="length">The number of characters to retrieve.</param>
		/// <returns>The specified substring of value string.</returns>
		public static string SafeSubstring(this string value, int startIndex, int length)
		{
			// Skip and Take clamp silently, so an out-of-range start or length gives a shorter or
			// empty string, never an exception; a null value counts as empty.
			return new String((value ?? String.Empty).Skip(startIndex).Take(length).ToArray());
		}

		/// <summary>
		/// Sanitizes all of the string value Sql parameters.
		/// Sql parameters can obtain characters that are illegal ex: ASCII value 1-31 illegal from TID user input.
		/// We strip illegal values before sending them to SQL to prevent SQL errors.
		/// This will modify the SqlParamaterCollection that is passed in.
		/// </summary>
		/// <param name="sqlParameters">SQL Parameters to sanitize</param>
		/// <returns></returns>
		public static SqlParameterCollection SanitizeStrings(this SqlParameterCollection sqlParameters)
		{
			if (sqlParameters == null)
			{
				return null;
			}

			foreach (SqlParameter parameter in sqlParameters)
			{
				// Only string values are cleaned; other parameter types, including DBNull, are
				// left unchanged.
				string sqlValue = parameter.Value as string;
				if (sqlValue != null)
				{
					// Replace invalid data with blank strings
					parameter.Value = XmlUtils.Cleanup(sqlValue);
				}
			}

			return sqlParameters;
		}

		/// <summary>
		/// Gets the Description value of the enum, if defined.  Otherwise, it will return the enumValue.ToString()
		/// </summary>
		/// <typeparam name="T">The type of the enum</typeparam>
		/// <param name="enumValue">The enum value</param>
		/// <returns>The description of the enum value, or the string representing the enum value, if no description is found.</returns>
		public static string GetDescription<T>(this T enumValue)
			where T : struct
		{
			Type type = enumValue.GetType();
			Errors.Assert(type.IsEnum, "enumValue must be of Enum type", enumValue);

			// For a combined flags value or an undefined number, ToString gives something like "A,
			// B" or "5", which matches no member, so the plain ToString text is returned.
			MemberInfo[] memberInfo = type.GetMember(enumValue.ToString());

			if (Utils.HasData(memberInfo))
			{
				DescriptionAttribute attribute = memberInfo[0].GetFirstAttribute<DescriptionAttribute>();
				if (attribute != null)
				{
					Errors.AssertNotNullNorWhiteSpace(attribute.Description);
					return attribute.Description;
				}
			}

			return enumValue.ToString();
		}

		/// <summary>
		/// Zip two arrays with same length into a single dictionary where the first array represent the keys
		/// </summary>
		/// <typeparam name="T">Type of keys</typeparam>
		/// <typeparam name="U">Type of values</typeparam>
		/// <param name="keys">array as keys</param>
		/// <param name="values">array as values</param>
		/// <param name="comparer">Optional comparer to be used when compare keys</param>
		/// <returns>Result of the dictionary with values in second array for keys in the first array</returns>
		public static Dictionary<T, U> ToDictionary<T, U>(this T[] keys, U[] values, IEqualityComparer<T> comparer = null)
		{
			Errors.AssertHasData(keys, "keys");
			// A null values array makes the lengths compare unequal and fails the assertion.
			// Duplicate keys under the comparer throw from ToDictionary.
			Errors.Assert(keys.Length == values?.Length, "Mismatched length");

			return Enumerable.Zip(keys, values, (key, value) => new { key, value }).ToDictionary(t => t.key, t => t.value, comparer);
		}

		/// <summary>
		/// Zip two arrays with same length into a single dictionary where the first array represent the keys and filtered by specified predicate.
		/// </summary>
		/// <typeparam name="T">Type of keys.</typeparam>
		/// <typeparam name="U">Type of values.</typeparam>
		/// <param name="keys">array as keys.</param>
		/// <param name="values">array as values.</param>
		/// <param name="predicate">Function to test each key/value pair for a condition.</param>
		/// <param name="comparer">Optional comparer to be used when compare keys.</param>
		/// <returns>Result of the dictionary with values in second array for keys in the first array.</returns>
		public static Dictionary<T, U> ToDictionary<T, U>(this T[] keys, U[] values, Func<T, U, bool> predicate, IEqualityComparer<T> comparer = null)
		{
			Errors.AssertHasData(keys, "keys");
			Errors.Assert(keys.Length == values?.Length, "Mismatched length");
			Errors.AssertNotNull(predicate, "predicate");

			// The length check runs before filtering, so both arrays must match in full even when
			// the predicate drops pairs.
			return Enumerable.Zip(keys, values, (key, value) => new { key, value }).Where(t => predicate(t.key, t.value)).ToDictionary(t => t.key, t => t.value, comparer);
		}
	}
}
