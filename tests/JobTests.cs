/*
 * Checks the Huffman coder end to end, both through separate processes and through the form's
 * click handlers. Each test gets its own temporary folder, created in the constructor and deleted
 * in Dispose. The helpers start the coder under mono or start the batch file, collecting standard
 * error and the exit code. Round-trip tests compare the decoded bytes with the input. Form tests
 * compare the form's output with what the command line produced, polling until it appears.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace haffman_method_GUI.Tests
{
    // Runs the jobs the way the program and its user do: the form from the build's output folder,
    // which also holds haffman_method.exe and draw_tree.bat, on files in a folder with a space.
    public class JobTests : IDisposable
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Mixed Cyrillic and ASCII text repeated 200 times, so its byte counts are skewed enough
        /// for the encoded file to come out smaller, header included.
        /// </summary>
        static readonly string Text = string.Concat(Enumerable.Repeat("Стискання за Хафманом: the quick brown fox. ", 200));
        /// <summary>
        /// A new GUID per instance; xUnit makes a new instance for each test, so tests never share
        /// files. The space in the name tests the quoting of paths.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "haffman tests " + Guid.NewGuid());

        public JobTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        string PathOf(string name)
        {
            return Path.Combine(dir, name);
        }

        static int Run(string file, string arguments, out string error)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardError = true };
            using (Process p = Process.Start(info))
            {
                // Standard error is read to the end before waiting, so a full pipe cannot block
                // the child while the test waits for it to exit.
                error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        static int Coder(string mode, string input, string output, out string error, string labels = "")
        {
            // Each path is quoted because the test folder name holds spaces. Labels is passed only
            // in tree mode and is empty otherwise.
            return Run("mono", "\"" + Path.Combine(Bin, "haffman_method.exe") + "\" " + mode + " \"" + input + "\" \"" + output + "\" " + labels, out error);
        }

        static void Click(MainForm form, string handler, string input, string output)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // The private fields ifp and ofp are set directly. The named private handler is then
            // invoked with the form as sender and empty event arguments.
            typeof(MainForm).GetField("ifp", flags).SetValue(form, input);
            typeof(MainForm).GetField("ofp", flags).SetValue(form, output);
            typeof(MainForm).GetMethod(handler, flags).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        // The form does not wait for the process it starts, so the test waits for its file.
        static void WaitFor(string path, byte[] expected)
        {
            // Polls up to 300 times at 100 ms, about 30 seconds, until the file exists with the
            // expected bytes. The final assert reports the difference if it never does.
            for (int i = 0; i < 300 && !(File.Exists(path) && File.ReadAllBytes(path).SequenceEqual(expected)); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal(expected, File.ReadAllBytes(path));
        }

        [Fact]
        public void MainFormOpensWithItsIconAndActionsDisabled()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.Equal("Стискання за Хафманом", form.Text);
                Assert.Equal(16, form.Icon.Width);
                Assert.All(new[] { "CodeButton", "DecodeButton", "GenTreeButton" }, name => Assert.False(form.Controls[name].Enabled));
            }
        }

        [Fact]
        public void CodeThenDecodeButtonsRestoreTheInput()
        {
            string input = PathOf("in put.txt"), encoded = PathOf("en coded.bin"), decoded = PathOf("de coded.txt");
            File.WriteAllText(input, Text);
            // The command line's own output is the reference that the form's result must equal
            // byte for byte.
            Assert.Equal(0, Coder("-encode", input, PathOf("reference.bin"), out _));
            Directory.SetCurrentDirectory(Bin);
            using (MainForm form = new MainForm())
            {
                Click(form, "CodeButton_Click", input, encoded);
                WaitFor(encoded, File.ReadAllBytes(PathOf("reference.bin")));
                Click(form, "DecodeButton_Click", encoded, decoded);
                WaitFor(decoded, File.ReadAllBytes(input));
            }
        }

        public static IEnumerable<object[]> Inputs()
        {
            // Every byte value once plus three more zeros: byte 0 weighs 4 and each of the 255
            // others weighs 1, so all 256 leaves are present.
            yield return new object[] { Enumerable.Range(0, 256).Select(i => (byte)i).Concat(new byte[3]).ToArray(), false };
            // Empty input: Encode writes only the header and Decode writes nothing.
            yield return new object[] { new byte[0], false };
            // A single distinct byte gets the empty code, so the encoded file is just the header
            // and Decode restores the bytes from the count alone.
            yield return new object[] { Enumerable.Repeat((byte)'z', 100).ToArray(), false };
            yield return new object[] { Encoding.UTF8.GetBytes(Text), true };
        }

        [Theory, MemberData(nameof(Inputs))]
        public void EncodeThenDecodeRestoresTheInput(byte[] data, bool redundant)
        {
            File.WriteAllBytes(PathOf("in put"), data);
            Assert.Equal(0, Coder("-encode", PathOf("in put"), PathOf("en coded"), out _));
            Assert.Equal(0, Coder("-decode", PathOf("en coded"), PathOf("de coded"), out _));
            Assert.Equal(data, File.ReadAllBytes(PathOf("de coded")));
            if (redundant)
            {
                // Only the redundant text must shrink. The small inputs above cannot, since the
                // header alone takes 1024 bytes.
                Assert.True(new FileInfo(PathOf("en coded")).Length < data.Length);
            }
        }

        [Theory]
        [InlineData("-pack")]
        [InlineData("-encode")]
        public void WrongUseGetsOneLineAndAFailure(string mode)
        {
            // -pack hits the usage message and exit 1, while -encode of a missing file takes the
            // exception path and exit 2. Both must print exactly one line.
            Assert.NotEqual(0, Coder(mode, PathOf("missing.txt"), PathOf("out"), out string error));
            Assert.Single(error.Trim().Split('\n'));
        }

        [Theory]
        [InlineData("S", "label=\"a\"", "label=\"\\\"\"", "label=\"\\\\\"")]
        [InlineData("N", "label=\"97\"", "label=\"34\"", "label=\"92\"")]
        public void TreeModeLabelsLeavesAsCharactersOrNumbers(string labels, params string[] leaves)
        {
            // Counts a=2, quote=1 and backslash=1 give leaves for both characters that dot labels
            // must escape.
            File.WriteAllText(PathOf("in.txt"), "aa\"\\");
            Assert.Equal(0, Coder("-tree", PathOf("in.txt"), PathOf("tree.dot"), out _, labels));
            string dot = File.ReadAllText(PathOf("tree.dot"));
            Assert.All(leaves, leaf => Assert.Contains(leaf, dot));
            // Inner node weights here are only 2 and 4, so a 97 label or an a label can only come
            // from a leaf drawn in the wrong mode.
            Assert.DoesNotContain(labels == "S" ? "label=\"97\"" : "label=\"a\"", dot);
        }

        [Theory, InlineData("S"), InlineData("N")]
        public void DrawTreeWritesOnlyAPicture(string labels)
        {
            string input = PathOf("in.txt"), output = Path.Combine(dir, "pictures", "tr ee.png");
            File.WriteAllText(input, "He said \"a\\b\" twice.\n");
            Directory.CreateDirectory(Path.GetDirectoryName(output));
            Assert.Equal(0, Run(Path.Combine(Bin, "draw_tree.bat"), "\"" + input + "\" \"" + output + "\" " + labels, out _));
            // The first four bytes must be the PNG signature.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(output).Take(4));
            // The output folder must hold the picture alone, with no dot text or other file left
            // beside it.
            Assert.Equal(new[] { output }, Directory.GetFiles(Path.GetDirectoryName(output)));
        }

        [Fact]
        public void DrawTreeOfAMissingFileFailsWithoutAPicture()
        {
            Assert.NotEqual(0, Run(Path.Combine(Bin, "draw_tree.bat"), "\"" + PathOf("missing.txt") + "\" \"" + PathOf("tree.png") + "\" S", out _));
            // A failed run must leave no picture file at all.
            Assert.False(File.Exists(PathOf("tree.png")));
        }
    }
}
