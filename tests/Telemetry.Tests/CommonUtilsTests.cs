using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Miberia.Common.Utils.CsvUtils;
using Miberia.Common.Utils.EncryptionUtils;
using Miberia.Common.Utils.FileComparisonUtils;
using Miberia.Common.Utils.FileSystemUtils;
using Miberia.Common.Utils.LoggerUtils;
using Xunit;

namespace Telemetry.Tests
{
    public class CommonUtilsTests
    {
        class Item
        {
            public string Name;
            public int Count;
        }

        class ItemConverter : ITableRecordConverter<Item>
        {
            public bool UseHeader { get; set; } = true;
            public string[] ColumnNames { get; set; } = { "Name", "Count" };
            public string[] ObjectToStringArray(Item obj) { return obj.Count < 0 ? null : new[] { obj.Name, obj.Count.ToString() }; }
            public Item StringArrayToObject(string[] value) { return new Item { Name = value[0], Count = int.Parse(value[1]) }; }
        }

        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vbuc-utils-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void CsvObjectsAreWrittenAndReadBack()
        {
            string file = Path.Combine(TempDir(), "items.csv");
            // The second name has a comma and quotes, so the writer has to quote and escape it and
            // the reader has to undo that exactly.
            var items = new[] { new Item { Name = "plain", Count = 1 }, new Item { Name = "with, comma and \"quote\"", Count = 2 }, new Item { Name = "skipped", Count = -1 } };
            CsvObjectWriter<Item>.WriteAll(file, new ItemConverter(), items);

            var read = CsvObjectReader<Item>.ReadAll(file, new ItemConverter()).ToList();
            Assert.Equal(new[] { "plain", "with, comma and \"quote\"" }, read.Select(i => i.Name));
            Assert.Equal(new[] { 1, 2 }, read.Select(i => i.Count));
        }

        [Fact]
        public void DirectoriesAreComparedFileByFile()
        {
            string output = TempDir(), expected = TempDir();
            foreach (var dir in new[] { output, expected })
            {
                File.WriteAllText(Path.Combine(dir, "a.txt"), "same");
                File.WriteAllText(Path.Combine(dir, "log.txt"), dir);
            }
            Assert.True(FileComparison.CompareDirectories(output, expected, new HashSet<string> { "log.txt" }));
            Assert.False(FileComparison.CompareDirectories(output, expected, new HashSet<string>()));
            File.WriteAllText(Path.Combine(output, "a.txt"), "changed");
            Assert.False(FileComparison.CompareDirectories(output, expected, new HashSet<string> { "log.txt" }));
            // A null expected path must give false, not an exception.
            Assert.False(FileComparison.CompareFiles(Path.Combine(output, "a.txt"), null));
        }

        [Fact]
        public void AHeaderOnlyCsvSameNamedFilesInSubfoldersAndAShorterRewriteAreHandled()
        {
            string dir = TempDir();
            string csv = Path.Combine(dir, "empty.csv");
            File.WriteAllText(csv, "Name,Count\r\n");
            Assert.Empty(CsvObjectReader<Item>.ReadAll(csv, new ItemConverter()).ToList());

            string output = TempDir(), expected = TempDir();
            foreach (var root in new[] { output, expected })
                foreach (var sub in new[] { "P1", "P2" })
                {
                    Directory.CreateDirectory(Path.Combine(root, sub));
                    // Both P1 and P2 hold a Form1.cs whose content differs by subfolder. Comparing
                    // by file name alone would mismatch them, so files must be paired by their
                    // relative path.
                    File.WriteAllText(Path.Combine(root, sub, "Form1.cs"), sub);
                }
            Assert.True(FileComparison.CompareDirectories(output, expected, new HashSet<string>()));

            string file = Path.Combine(dir, "text.txt");
            File.WriteAllText(file, "a longer first content");
            using (TextWriter writer = FileSystem.CreateInstance().CreateText(file))
                writer.Write("short");
            Assert.Equal("short", File.ReadAllText(file));
        }

        [Fact]
        public void TheLogKeepsWritingAndFlushingAfterACopyOfIt()
        {
            string dir = TempDir(), copies = TempDir();
            string log = Path.Combine(dir, "run.log");
            // An existing run.log in the copies folder makes CopyLogFile throw IOException, and
            // the logger must go on writing after that.
            File.WriteAllText(Path.Combine(copies, "run.log"), "an earlier copy");
            var logger = new Logger(log, true, LogLevel.Info, false);
            logger.LogInfo("first");
            Assert.ThrowsAny<IOException>(() => logger.CopyLogFile(copies));
            logger.LogInfo("second");
            using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains("second", reader.ReadToEnd());
            logger.Dispose();
        }

        [Fact]
        public void EncryptedStreamIsWrittenAndReadBack()
        {
            string file = Path.Combine(TempDir(), "events.enc");
            byte[] key;
            using (var writer = new EncryptedStreamWriter(file, new AesEncryptionService().AesKey))
            {
                key = writer.AesKey;
                writer.Write("first secret");
                writer.Write("second secret");
            }
            Assert.DoesNotContain("secret", File.ReadAllText(file));
            // Write adds no separator, so the two strings come back joined, with one trailing
            // newline.
            using (var reader = new EncryptedStreamReader(file, key))
                Assert.Equal("first secretsecond secret" + Environment.NewLine, reader.ReadAll().Result);
        }

        [Fact]
        public void LinesWrittenWithWriteLineReadBack()
        {
            string file = Path.Combine(TempDir(), "lines.enc");
            var key = new AesEncryptionService().AesKey;
            using (var writer = new EncryptedStreamWriter(file, key))
            {
                writer.WriteLine("first line");
                writer.WriteLine("second line");
            }
            using (var reader = new EncryptedStreamReader(file, key))
                Assert.Equal("first line" + Environment.NewLine + "second line" + Environment.NewLine, reader.ReadAll().Result);

            // Text from the in-memory writer, saved as a plain file, must decrypt with the same
            // key through the stream reader.
            var text = new EncryptedStringWriter(key);
            text.WriteLine("in memory");
            File.WriteAllText(file, text.ToString());
            using (var reader = new EncryptedStreamReader(file, key))
                Assert.Equal("in memory" + Environment.NewLine, reader.ReadAll().Result);
        }
    }
}
