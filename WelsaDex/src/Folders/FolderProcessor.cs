using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace WelsaDex.Folders
{
	/// <summary>
	/// Splits a list of folder paths ("A/B", no leading slash) into migration items: one per root, or, for a
	/// root with more than maxFoldersPerItem folders, one per foldersPerSplitItem folders, each with an
	/// inclusive folder filter that names its folders.
	/// </summary>
	public class FolderProcessor
	{
		/// <summary>
		/// An inclusive filter excludes every folder but the listed ones: ^(?!(?:A|A/B)$), names regex-escaped.
		/// </summary>
		private static readonly Regex InclusiveFolderFilterRegex = new Regex(@"^\^\(\?!\(\?:(.*)\)\$\)$", RegexOptions.Singleline);

		private static readonly Regex EncodedFolderRegex = new Regex(@"(?:\\.?|[^|\\])+", RegexOptions.Singleline);

		private static readonly Regex FirstCsvCellRegex = new Regex("^\\s*(?:\"((?:[^\"]|\"\")*)\"|([^,]*))");

		private readonly string[] folders;
		private readonly int maxFoldersPerItem;
		private readonly int foldersPerSplitItem;

		public FolderProcessor(string[] folders, int maxFoldersPerItem, int foldersPerSplitItem)
		{
			this.folders = folders;
			this.maxFoldersPerItem = maxFoldersPerItem;
			this.foldersPerSplitItem = foldersPerSplitItem;
		}

		/// <summary>
		/// The roots are the first-level folders, or the whole tree ("/").
		/// </summary>
		public List<LicenseEstimatorProjectItemData> Process(bool splitOnFirstLevel)
		{
			var projectItems = new List<LicenseEstimatorProjectItemData>();

			foreach (var root in this.folders.GroupBy(f => splitOnFirstLevel ? f.Split('/')[0] : "/", StringComparer.OrdinalIgnoreCase))
			{
				var rootFolders = root.OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToArray();
				if (rootFolders.Length <= this.maxFoldersPerItem)
				{
					projectItems.Add(new LicenseEstimatorProjectItemData(root.Key, null));
					continue;
				}

				for (int i = 0; i < rootFolders.Length; i += this.foldersPerSplitItem)
				{
					var encodedFolders = rootFolders.Skip(i).Take(this.foldersPerSplitItem).Select(Regex.Escape);
					projectItems.Add(new LicenseEstimatorProjectItemData(root.Key, "^(?!(?:" + string.Join("|", encodedFolders) + ")$)"));
				}
			}

			return projectItems;
		}

		/// <summary>
		/// Takes the first CSV cell of each line, drops a "Folder" heading, blank lines and duplicates, and
		/// turns "\A\B" into "A/B".
		/// </summary>
		public static string[] CleanFolderInput(string[] folderLines, bool caseSensitive)
		{
			return folderLines
				.Select(line => FirstCsvCellRegex.Match(line))
				.Select(cell => cell.Groups[1].Success ? cell.Groups[1].Value.Replace("\"\"", "\"") : cell.Groups[2].Value.Trim())
				.Where((cell, index) => index > 0 || !cell.Equals("Folder", StringComparison.OrdinalIgnoreCase))
				.Select(cell => cell.Replace('\\', '/').Trim('/'))
				.Where(folder => folder.Length > 0)
				.Distinct(caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase)
				.ToArray();
		}

		/// <summary>
		/// Reads the folders of an inclusive filter. A null or blank filter gives an empty set; a folder that
		/// does not unescape, or a filter of another form, goes to invalidEncodedFolders.
		/// </summary>
		public static HashSet<string> CreateInclusiveFolderFilterHashSet(string folderFilter, out string[] invalidEncodedFolders)
		{
			var includedFolders = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			var invalidFolders = new List<string>();

			if (!string.IsNullOrWhiteSpace(folderFilter))
			{
				var filter = InclusiveFolderFilterRegex.Match(folderFilter);
				if (!filter.Success)
				{
					invalidFolders.Add(folderFilter);
				}

				foreach (Match encodedFolder in EncodedFolderRegex.Matches(filter.Groups[1].Value))
				{
					try
					{
						includedFolders.Add(Regex.Unescape(encodedFolder.Value));
					}
					catch (ArgumentException)
					{
						invalidFolders.Add(encodedFolder.Value);
					}
				}
			}

			invalidEncodedFolders = invalidFolders.ToArray();
			return includedFolders;
		}
	}
}
