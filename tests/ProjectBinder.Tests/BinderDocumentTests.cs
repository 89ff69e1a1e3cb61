/*
 * Builds a binder that lists three project paths and a project holding items, a name, a memo,
 * holidays and members, then saves both through the global document manager. It disposes them,
 * loads fresh copies by type and path, and checks that every value comes back equal and in the
 * same order. All of it runs inside program.Run, and each document is disposed once after saving
 * and again after the asserts.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;

namespace ProjectBinder.Tests
{
	/// <summary>Part 003's document rule: binder and project documents written by the program's savers and read back by its loaders.</summary>
	[Collection("program")]
	public class BinderDocumentTests
	{
		[Fact]
		public void BinderAndProjectDocumentsAreSavedAndLoadedBack()
		{
			var program = RunningProgram.Instance;
			string dir = TestPaths.NewFolder();
			string binderPath = Path.Combine(dir, "b.binder");
			string projectPath = Path.Combine(dir, "p1", "p1.project");
			string notes = Path.Combine(dir, "notes.txt");
			program.Run(() =>
			{
				IgDocumentManager dm = CgDocumentManager.Global;
				// The save request names this folder as the project's directory, so the folder is
				// created before saving.
				Directory.CreateDirectory(Path.GetDirectoryName(projectPath));
				IgDocument binder = new CcBinderDocument(), project = new CcProjectDocument();
				binder.Path = binder.Key = binderPath;
				project.Path = project.Key = projectPath;
				((IcBinderDocument)binder).Projects.Add(projectPath);
				((IcBinderDocument)binder).Projects.Add(Path.Combine(dir, "p2", "p2.project"));
				((IcBinderDocument)binder).Projects.Add(Path.Combine(dir, "C++", "a+b.project"));
				IcProjectDocument p = (IcProjectDocument)project;
				// Three item shapes are saved: an index entry with an empty document path, an
				// external file, and a chart with an empty index path. The later assert joins each
				// as index|id|path, so the first reads "Docs|Index|".
				p.Items.Add("Docs", EcDocumentId.Index, "");
				p.Items.Add("Docs", EcDocumentId.External, notes);
				p.Items.Add("", EcDocumentId.GanttChart, Path.Combine(dir, "p1", "g.gantt"));
				p.Property.Name = "Alpha";
				// A CRLF line break inside the memo must come back exactly as written.
				p.Property.Memo = "memo\r\nline 2";
				p.Property.Holidays.Add(new DateTime(2027, 1, 4), new DateTime(2027, 1, 4));
				p.Property.Holidays.Add(new DateTime(2027, 1, 5), new DateTime(2027, 1, 5));
				foreach (var m in new[] { "Sato/PM", "Kato/Dev" })
				{
					IcMember member = new CcMember();
					member.Name = m.Split('/')[0];
					member.Role = m.Split('/')[1];
					p.Property.Members.Add(member);
				}
				Assert.Equal(EgDocumentResult.Succeeded, dm.Save(binder, new CgDocumentRequest(dir, true, false)));
				Assert.Equal(EgDocumentResult.Succeeded, dm.Save(project, new CgDocumentRequest(Path.GetDirectoryName(projectPath), true, false)));
				// Disposing before loading means the asserts see only what the loaders rebuilt
				// from disk.
				binder.Dispose();
				project.Dispose();

				Assert.Equal(EgDocumentResult.Succeeded, dm.Load(out binder, new CgDocumentRequest(typeof(CcBinderDocument), dir, binderPath, false)));
				Assert.Equal(EgDocumentResult.Succeeded, dm.Load(out project, new CgDocumentRequest(typeof(CcProjectDocument), Path.GetDirectoryName(projectPath), projectPath, false)));
				Assert.Equal(new[] { projectPath, Path.Combine(dir, "p2", "p2.project"), Path.Combine(dir, "C++", "a+b.project") }, ((IcBinderDocument)binder).Projects.Select(x => x.DocumentPath).ToArray());
				p = (IcProjectDocument)project;
				Assert.Equal(new[] { "Docs|Index|", "Docs|External|" + notes, "|GanttChart|" + Path.Combine(dir, "p1", "g.gantt") },
					p.Items.Select(i => i.IndexPath + "|" + i.DocumentId + "|" + i.DocumentPath).ToArray());
				Assert.Equal("Alpha", p.Property.Name);
				Assert.Equal("memo\r\nline 2", p.Property.Memo);
				// Each holiday was added with equal first and second dates, and only the keys are
				// compared, in the order they were added.
				Assert.Equal(new[] { new DateTime(2027, 1, 4), new DateTime(2027, 1, 5) }, p.Property.Holidays.GetKeys().ToArray());
				Assert.Equal(new[] { "Sato/PM", "Kato/Dev" }, p.Property.Members.Select(m => m.Name + "/" + m.Role).ToArray());
				binder.Dispose();
				project.Dispose();
			});
		}
	}
}
