/*
 * Holds one project's input and results for license estimation: the constructor requires a root
 * folder and parses the optional filter once into included folders and undecodable entries, while
 * folder path-and-size records accumulate in a thread-safe bag.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace WelsaDex.Folders
{
	public class LicenseEstimatorProjectItemData
	{
		public string RootFolder { get; private set; }

		public string FolderFilter { get; private set; }

		public HashSet<string> IncludedFolderSet { get; private set; }

		public string[] InvalidEncodedFolders { get; private set; }

		/// <summary>
		/// ConcurrentBag lets several threads add folder results at once; the bag is created once
		/// and never replaced.
		/// </summary>
		public ConcurrentBag<LicenseEstimatorFolderData> FolderDataBag { get; } = new ConcurrentBag<LicenseEstimatorFolderData>();


		public LicenseEstimatorProjectItemData(string rootFolder, string folderFilter)
		{
			Errors.AssertNotNullNorWhiteSpace(rootFolder, $"{nameof(rootFolder)} cannot be null nor whitespace.");

			this.RootFolder = rootFolder;
			this.FolderFilter = folderFilter;

			string[] invalidEncodedFolders;
			// Filter entries that fail decoding come back through the out parameter and are kept
			// apart from the included set.
			this.IncludedFolderSet = FolderProcessor.CreateInclusiveFolderFilterHashSet(this.FolderFilter, out invalidEncodedFolders);
			this.InvalidEncodedFolders = invalidEncodedFolders;
		}
	}

	public class LicenseEstimatorFolderData
	{
		public string FullPath { get; set; }

		public long FolderSize { get; set; }

		public LicenseEstimatorFolderData()
		{
		}
	}
}
