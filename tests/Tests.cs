using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FSW
{
    public class Tests
    {
        // Mono's File.Move links and unlinks, which a watcher sees as Created and Deleted.
        [DllImport("libc")]
        private static extern int rename(string oldPath, string newPath);

        /// <summary>
        /// The main window lists a new file as Created and its rename as "old full path -> new
        /// name".
        /// </summary>
        [Fact]
        public void MainFormListsCreateAndRename()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var a = Path.Combine(folder, "a.txt");
            using (var form = new MainForm(folder))
            {
                form.Show();
                File.WriteAllText(a, "x");
                rename(a, Path.Combine(folder, "b.txt"));
                var items = form.List.Items.Cast<Modification>();
                for (var i = 0; i < 100 && items.Count(m => m.Action != "Changed") < 2; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.Contains(items, m => m.Action == "Created" && m.Description == a);
                Assert.Contains(items,
                    m => m.Action == "Renamed" && m.Description == a + " -> b.txt");
            }
        }

        [Fact]
        public void ErrorRecordHasActionErrorAndMessage()
        {
            var error = new Modification(new ErrorEventArgs(new IOException("lost")));
            Assert.Equal("Error", error.Action);
            Assert.Equal("lost", error.Description);
        }
    }
}
