using System.IO;
using System.Windows.Forms;

namespace FSW
{
    /// <summary>
    /// Lists a Modification for each event of a FileSystemWatcher on one folder. The watcher's
    /// SynchronizingObject is the form, so its events come on the UI thread.
    /// </summary>
    internal class MainForm : Form
    {
        public MainForm(string folder)
        {
            this.Text = folder;
            this.Controls.Add(this.List);
            this.Watcher = new FileSystemWatcher(folder) { SynchronizingObject = this };
            FileSystemEventHandler add = (sender, e) => this.List.Items.Add(new Modification(e));
            this.Watcher.Changed += add;
            this.Watcher.Created += add;
            this.Watcher.Deleted += add;
            // Typed RenamedEventArgs, so that the rename overload binds and keeps the old path.
            this.Watcher.Renamed += (sender, e) => this.List.Items.Add(new Modification(e));
            this.Watcher.Error += (sender, e) => this.List.Items.Add(new Modification(e));
            this.Watcher.EnableRaisingEvents = true;
        }

        public ListBox List { get; } = new ListBox { Dock = DockStyle.Fill };
        public FileSystemWatcher Watcher { get; }
    }
}
