/*
 * Each call creates a new empty folder, named by a GUID, under the temp path's pbtests folder.
 */
using System;
using System.IO;

namespace ProjectBinder.Tests
{
	/// <summary>Fresh temporary folders for tests.</summary>
	internal static class TestPaths
	{
		public static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "pbtests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}
	}
}
