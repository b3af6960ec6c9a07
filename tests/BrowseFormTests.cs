/*
 * Xunit tests drive BrowseForm and MainForm through reflection, checking how the picker fills its
 * grid in folder, file and Thunderbird modes, and what Continue hands on through Program's static
 * fields. The constructor gives each test a fresh temporary directory and makes it the current
 * directory, so relative names passed to MakeFiles land inside it, and Dispose removes it.
 * Program's fields are static and outlive a test, so its flags are reset before each run. Rows
 * waits for any scan thread before it reads the grid, so assertions see the finished list.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MBoxToPST.Tests
{
    // The forms keep their handlers and controls private, so the tests reach them by the names
    // the designer wires. A modal picker would wait for a person: Answer hands each modal window
    // that opens to the test, which may set its DialogResult, then closes it. A picker keeps the path set before it.
    public class BrowseFormTests : IDisposable
    {
        /// <summary>
        /// A random name, so each test instance scans a folder that no other test shares.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Captured at field initialisation, before the constructor changes the current directory,
        /// so Dispose can put it back.
        /// </summary>
        readonly string startDirectory = Environment.CurrentDirectory;

        public BrowseFormTests()
        {
            Program.isFolderType = Program.isThunderbird = Program.show = false;
            Directory.CreateDirectory(root);
            Environment.CurrentDirectory = root;
        }

        public void Dispose()
        {
            // The current directory is restored before the delete, so the directory being removed
            // is no longer the current one.
            Environment.CurrentDirectory = startDirectory;
            Directory.Delete(root, true);
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field name fails here with a
        /// NullReferenceException.
        /// </summary>
        static object Member(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        /// <summary>
        /// The arguments go through as an array, so event handlers are called as Call(form, "name",
        /// null, null).
        /// </summary>
        static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// The timer ticks on the message loop that a modal window runs, so its handler fires while
        /// ShowDialog is still blocking the test. Disposing the returned timer in a using block
        /// stops it.
        /// </summary>
        static System.Windows.Forms.Timer Answer(Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // ToList takes a snapshot, because closing a form changes Application.OpenForms
                // while it is being walked.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { act(open); open.Close(); }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// A name may hold a subfolder: MakeFiles("mail", "sub/B.MBOX") creates root/mail/sub,
        /// writes an empty B.MBOX and returns the absolute path of root/mail.
        /// </summary>
        string MakeFiles(string dir, params string[] names)
        {
            foreach (string name in names)
            {
                string path = Path.Combine(dir, name);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, "");
            }
            return Path.GetFullPath(dir);
        }

        static string[] Rows(BrowseForm form)
        {
            // THMain stays null when no scan was started; otherwise Join waits for the scan to
            // end.
            Thread scan = (Thread)Member(form, "THMain");
            if (scan != null) scan.Join();
            DataGridView grid = (DataGridView)Member(form, "dataGridView1");
            // Every listed row must be ticked in column 0; column 1 holds the path.
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.Equal(true, row.Cells[0].Value));
            return grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[1].Value).ToArray();
        }

        [Fact]
        public void Continue_HandsOnTickedRowsOnly()
        {
            BrowseForm form = new BrowseForm(new MainForm());
            // SetGrid runs before SetText, since the rows that SetText adds need the grid's
            // columns.
            Call(form, "SetGrid");
            Call(form, "SetText", "/mail/kept.mbox", true);
            Call(form, "SetText", "/mail/unticked.mbox", true);
            ((DataGridView)Member(form, "dataGridView1")).Rows[1].Cells[0].Value = false;

            Call(form, "btnContinue_Click", null, null);

            Assert.Equal(new object[] { "/mail/kept.mbox" }, Program.arrMBox.ToArray());
            Assert.True(Program.show);
        }

        [Fact]
        public void Continue_ThunderbirdModeOverridesFolderFlag()
        {
            foreach (string mode in new[] { "rdFolder", "rdDefault", "rdManually" })
            {
                BrowseForm form = new BrowseForm(new MainForm());
                Call(form, "SetGrid");
                Call(form, "SetText", "/mail/Inbox", true);
                ((RadioButton)Member(form, mode)).Checked = true;
                // The flag is set before Continue, so the assertions show that the Thunderbird
                // modes clear it.
                Program.isFolderType = true;

                Call(form, "btnContinue_Click", null, null);

                Assert.Equal(mode != "rdFolder", Program.isThunderbird);
                Assert.Equal(mode == "rdFolder", Program.isFolderType);
            }
        }

        [Fact]
        public void Start_MainWindowOpensBrowseAndListsWhatContinueHandsOn()
        {
            MainForm main = new MainForm();
            main.Show();
            string title = null;
            // Answer takes the BrowseForm that btnSelect opens modally and presses Continue inside
            // it, then closes it; after that, btnSelect_Click reads Program.show.
            using (Answer(open =>
            {
                title = open.Text;
                Call(open, "SetGrid");
                Call(open, "SetText", "/mail/Inbox.mbox", true);
                Call(open, "btnContinue_Click", null, null);
            }))
                ((Button)Member(main, "btnSelect")).PerformClick();

            Assert.Equal("Browse MBox Files", title);
            Assert.Equal(new object[] { "/mail/Inbox.mbox" }, ((ListBox)Member(main, "lstMBox")).Items.Cast<object>());
            main.Close();
        }

        [Fact]
        public void FolderMode_ListsMboxFilesInAnyCaseThroughSubfolders()
        {
            // a.mbox and sub/B.MBOX should match, while c.txt and d.mbox.bak should not, because
            // the whole extension is compared and case is ignored.
            string dir = MakeFiles("mail", "a.mbox", "sub/B.MBOX", "c.txt", "d.mbox.bak");
            BrowseForm form = new BrowseForm(new MainForm());
            ((FolderBrowserDialog)Member(form, "folderBrowserDialog1")).SelectedPath = dir;

            using (Answer(open => open.DialogResult = DialogResult.OK))
                Call(form, "rdFolder_Click", null, null);

            Assert.Equal(new[] { Path.Combine(dir, "a.mbox"), Path.Combine(dir, "sub", "B.MBOX") }, Rows(form));
            Assert.StartsWith(dir, ((TextBox)Member(form, "lblMess")).Text);
            Assert.True(((Button)Member(form, "btnContinue")).Enabled);
            Assert.True(Program.isFolderType);

            ((FolderBrowserDialog)Member(form, "folderBrowserDialog1")).SelectedPath = MakeFiles("other", "x.mbox");
            // Cancelling the second pick must leave the earlier rows, so the "other" folder is
            // never scanned.
            using (Answer(open => open.DialogResult = DialogResult.Cancel))
                Call(form, "rdFolder_Click", null, null);
            Assert.Equal(new[] { Path.Combine(dir, "a.mbox"), Path.Combine(dir, "sub", "B.MBOX") }, Rows(form));
        }

        [Fact]
        public void FolderMode_ClosingTheFormDuringAScanStopsIt()
        {
            string dir = MakeFiles("mail", "a.mbox");
            BrowseForm form = new BrowseForm(new MainForm());
            // The form is shown, so Close runs its normal closing path.
            form.Show();
            ((FolderBrowserDialog)Member(form, "folderBrowserDialog1")).SelectedPath = dir;
            using (Answer(open => open.DialogResult = DialogResult.OK))
                Call(form, "rdFolder_Click", null, null);
            Thread scan = (Thread)Member(form, "THMain");

            // The click returns while the scan thread is still running, and Close must stop it.
            Assert.True(scan.IsAlive);
            form.Close();
            Assert.False(scan.IsAlive);
        }

        [Fact]
        public void FileMode_KeepsOnlyPickedMboxFiles()
        {
            BrowseForm form = new BrowseForm(new MainForm());
            // The picked names are set directly, so no file dialog opens.
            Set(form, "FileName_local", new[] { "/mail/a.mbox", "/mail/B.MBOX", "/mail/c.txt" });
            Set(form, "TypeFile", "MboxFile");

            Call(form, "FillGrid");

            Assert.Equal(new[] { "/mail/a.mbox", "/mail/B.MBOX" }, Rows(form));
        }

        [Fact]
        public void ThunderbirdDefault_ScansTheLoginsProfileForNamesWithNoDot()
        {
            // The profile folder is built from a fixed C:\Users path and the login name.
            string profiles = @"C:\Users\" + Environment.UserName + @"\AppData\Roaming\Thunderbird\Profiles";
            // Only Inbox should be listed, because Inbox.msf and prefs.js contain a dot.
            MakeFiles(profiles, "x.default/Mail/Inbox", "x.default/Mail/Inbox.msf", "prefs.js");
            BrowseForm form = new BrowseForm(new MainForm());

            Call(form, "rdDefault_Click", null, null);

            Assert.Equal(new[] { Path.Combine(profiles, "x.default", "Mail", "Inbox") }, Rows(form));
        }

        [Fact]
        public void ThunderbirdManually_StripsTrailingSlashKeepsNamesWithNoDotAndSkipsEmptyPath()
        {
            // Only Inbox and Mail/Trash should be kept, because Inbox.msf and a.mbox contain a
            // dot.
            string dir = MakeFiles("profile", "Inbox", "Inbox.msf", "Mail/Trash", "a.mbox");
            BrowseForm form = new BrowseForm(new MainForm());
            ((FolderBrowserDialog)Member(form, "folderBrowserDialog1")).SelectedPath = dir + "/";

            using (Answer(open => open.DialogResult = DialogResult.OK))
                Call(form, "rdManually_Click", null, null);

            Assert.Equal(new[] { Path.Combine(dir, "Inbox"), Path.Combine(dir, "Mail", "Trash") }, Rows(form));
            // The trailing slash added to the selected path is gone from FolderPATH.
            Assert.Equal(dir, Program.FolderPATH);

            BrowseForm cancelled = new BrowseForm(new MainForm());
            // The dialog is closed without an OK result, so no path is accepted and no scan thread
            // should start.
            using (Answer(open => { }))
                Call(cancelled, "rdManually_Click", null, null);
            Assert.Null(Member(cancelled, "THMain"));
        }
    }
}
