using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelsaDex.Folders
{
	/// <summary>
	/// Estimates licenses for folders split into migration items as FolderProcessor splits them: each item
	/// needs one license per started mailbox size limit of its folders' total size, and at least one.
	/// </summary>
	public class LicenseEstimator
	{
		private readonly Dictionary<string, LicenseEstimatorFolderData> folderData;

		public LicenseEstimator(Dictionary<string, LicenseEstimatorFolderData> folderData)
		{
			this.folderData = folderData;
		}

		public int EstimateLicenses(long mailboxSizeLimitBytes, bool splitOnFirstLevel)
		{
			// Paths as FolderProcessor takes them: "\A\B" → "A/B"; the root itself ("\") belongs to no item.
			var folders = this.folderData.Values
				.Select(f => new LicenseEstimatorFolderData() { FullPath = f.FullPath.Replace('\\', '/').Trim('/'), FolderSize = f.FolderSize })
				.Where(f => f.FullPath.Length > 0)
				.ToArray();

			var projectItems = new FolderProcessor(folders.Select(f => f.FullPath).ToArray(), 1000, 750).Process(splitOnFirstLevel);

			Parallel.ForEach(folders, f => projectItems.First(p => IsInProjectItem(p, f.FullPath)).FolderDataBag.Add(f));

			return projectItems.Sum(p => (int)Math.Max(1, (p.FolderDataBag.Sum(f => f.FolderSize) + mailboxSizeLimitBytes - 1) / mailboxSizeLimitBytes));
		}

		private static bool IsInProjectItem(LicenseEstimatorProjectItemData projectItem, string folder)
		{
			return (projectItem.RootFolder == "/" || folder.Equals(projectItem.RootFolder, StringComparison.OrdinalIgnoreCase) || folder.StartsWith(projectItem.RootFolder + "/", StringComparison.OrdinalIgnoreCase))
				&& (projectItem.IncludedFolderSet.Count == 0 || projectItem.IncludedFolderSet.Contains(folder));
		}
	}
}
