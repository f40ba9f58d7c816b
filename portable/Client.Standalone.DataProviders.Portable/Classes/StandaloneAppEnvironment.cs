/*
 * Builds the standalone environment from the API_URL environment variable and the app's files
 * folder. Both values are worked out again on every read.
 */
using System;
using System.IO;
using Client.Core.Portable.Interfaces;
using Client.Standalone.DataProviders.Portable.Interfaces;

namespace Client.Standalone.DataProviders.Portable.Classes
{
	public class StandaloneAppEnvironment : IStandaloneAppEnvironment
	{
		private readonly IFileManager _fileManager;

		public StandaloneAppEnvironment(IFileManager fileManager)
		{
			_fileManager = fileManager;
		}

		public string ApiUrl
		{
			get
			{
				var url = Environment.GetEnvironmentVariable("API_URL") ?? "http://api.bookshop.example";
				return url.TrimEnd('/') + "/";
			}
		}

		public string BundlesFolder
		{
			// Creates the bundles folder if it is missing, so callers can always list or copy into
			// it.
			get { return Directory.CreateDirectory(Path.Combine(_fileManager.FilesFolder, "bundles")).FullName; }
		}
	}
}
