/*
 * Records one file system watcher event with the local time it was wrapped, holding exactly one of
 * three event argument kinds, each in its own property. Action and Description check those
 * properties in a fixed order (plain change, then rename, else error), and ToString joins
 * timestamp, action and description with tabs for display or logging.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
 
 
namespace FSW
{
    internal class Modification
    {
        public Modification(FileSystemEventArgs e)
        {
            // The timestamp is when this object is built, not when the file system change
            // happened.
            this.Timestamp = DateTime.Now;
            this.FileSystemEventArgs = e;
        }
        public Modification(RenamedEventArgs e)
        {
            this.Timestamp = DateTime.Now;
            this.RenamedEventArgs = e;
        }
        public Modification(ErrorEventArgs e)
        {
            this.Timestamp = DateTime.Now;
            this.ErrorEventArgs = e;
        }
        public override string ToString()
        {
            return string.Format("{0}\t{1}\t{2}",
                this.Timestamp, this.Action, this.Description);
        }
 
        public DateTime Timestamp { get; set; }
        public FileSystemEventArgs FileSystemEventArgs { get; set; }
        public RenamedEventArgs RenamedEventArgs { get; set; }
        public ErrorEventArgs ErrorEventArgs { get; set; }
 
        public string Action
        {
            get
            {
                // If neither change nor rename args are set, the result is "Error".
                if (this.FileSystemEventArgs != null)
                {
                    return this.FileSystemEventArgs.ChangeType.ToString();
                }
                if (this.RenamedEventArgs != null)
                {
                    return this.RenamedEventArgs.ChangeType.ToString();
                }
                return "Error";
            }
        }
        public string Description
        {
            get
            {
                if (this.FileSystemEventArgs != null)
                {
                    return this.FileSystemEventArgs.FullPath;
                }
                if (this.RenamedEventArgs != null)
                {
                    // The old side is a full path but the new side is only the file name, so
                    // "C:\d\a.txt" renamed to "C:\d\b.txt" gives "C:\d\a.txt -> b.txt".
                    return string.Format("{0} -> {1}",
                        this.RenamedEventArgs.OldFullPath,
                        new FileInfo(this.RenamedEventArgs.FullPath).Name);
                }
                // Reached only when neither change nor rename args are set, so the error args are
                // read.
                return this.ErrorEventArgs.GetException().Message;
            }
        }
 
    }
}
