/*
 * Exercises the text and XML file helpers through both their instance and static forms. Each test
 * works in a folder named with a new GUID, so runs never share files. The text test follows one
 * log file through write, read, move and delete. The XML test round-trips config objects, then
 * checks what a missing file and a truncated file return.
 */
using System;
using System.IO;
using ObriTra.DataBase.Document;
using PmsSecondaryPackaging.SystemConfig.Model;
using Xunit;

namespace PmsSecondaryPackaging.Tests
{
    /// <summary>
    /// L7 and L8: the text and XML documents of ObriTra.DataBase.
    /// </summary>
    public class DocumentTests
    {
        [Fact]
        public void TextDocumentWritesReadsDeletesAndMovesItsLogFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "L7" + Guid.NewGuid());
            TextDocument log = new TextDocument(folder, "Test_");
            // Reading before anything is written returns false, because the log file does not
            // exist yet.
            Assert.False(log.ReadFile(out _));

            Assert.True(log.WriteFile("first"));
            // The static WriteFile with the same folder and prefix appends to the same file as the
            // instance, which the count of two lines below confirms.
            Assert.True(TextDocument.WriteFile(folder, "Test_", "second"));
            Assert.True(log.ReadFile(out string line));
            // The read line ends with " first" rather than equalling it, so each written line
            // carries text of its own ahead of the message.
            Assert.EndsWith(" first", line);
            Assert.True(TextDocument.ReadFile(folder, "Test_", out string again));
            Assert.Equal(line, again);
            Assert.Equal(2, File.ReadAllLines(log.GetFilePath()).Length);

            string moved = Path.Combine(folder, "moved.txt");
            Assert.True(log.MoveFile(moved));
            Assert.True(File.Exists(moved) && !File.Exists(log.GetFilePath()));
            // A second move fails because nothing is left at the log's own path.
            Assert.False(log.MoveFile(moved + "2"));

            // Writing after the move creates the file again at the log's own path, which
            // DeleteFile then removes; a second delete returns false.
            Assert.True(log.WriteFile("third"));
            Assert.True(log.DeleteFile());
            Assert.False(File.Exists(log.GetFilePath()));
            Assert.False(log.DeleteFile());
        }

        [Fact]
        public void XmlDocumentWritesAndReadsObjectsAndReportsMissingOrBrokenFiles()
        {
            // The folder is relative; the checks below find its files under
            // AppContext.BaseDirectory.
            string folder = "L8\\" + Guid.NewGuid();
            XmlDocument document = new XmlDocument(folder, "Core.xml");
            Assert.True(document.WriteFile(new SystemCoreConfig { IsSimulator = true }));
            Assert.True(document.ReadFile(out SystemCoreConfig read));
            Assert.True(read.IsSimulator);

            Assert.True(XmlDocument.WriteFile(folder, "Db.xml", new DataBaseUrlConfig { PMSDataBaseUrl = "Data Source=x" }));
            Assert.True(XmlDocument.ReadFile(folder, "Db.xml", out DataBaseUrlConfig db));
            Assert.Equal("Data Source=x", db.PMSDataBaseUrl);

            // A missing file is written with the defaults, which come back, and reports false.
            Assert.False(XmlDocument.ReadFile(folder, "Missing.xml", out SystemCoreConfig defaults));
            Assert.False(defaults.IsSimulator);
            Assert.True(File.Exists(Path.Combine(AppContext.BaseDirectory, folder, "Missing.xml")));
            // The instance form behaves the same way: it returns false and leaves a file at its
            // own GetFilePath.
            Assert.False(new XmlDocument(folder, "Missing2.xml").ReadFile(out SystemCoreConfig _));
            Assert.True(File.Exists(new XmlDocument(folder, "Missing2.xml").GetFilePath()));

            // Truncated XML makes both read forms return false, and the instance form sets its out
            // value to null.
            File.WriteAllText(document.GetFilePath(), "<SystemCoreConfig><IsSimulator>");
            Assert.False(document.ReadFile(out SystemCoreConfig broken));
            Assert.Null(broken);
            Assert.False(XmlDocument.ReadFile(folder, "Core.xml", out broken));
        }
    }
}
