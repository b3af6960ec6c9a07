using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MBoxToPST.Tests
{
    public class BrowseFormTests
    {
        // BrowseForm keeps its handlers and controls private, so the tests reach them as the
        // designer wires them: by name.
        static object Member(BrowseForm form, string name)
        {
            return typeof(BrowseForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Call(BrowseForm form, string name, params object[] args)
        {
            typeof(BrowseForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        [Fact]
        public void Continue_HandsOnTickedRowsOnly()
        {
            BrowseForm form = new BrowseForm(new MainForm());
            Call(form, "SetGrid");
            Call(form, "SetText", "/mail/kept.mbox", true);
            Call(form, "SetText", "/mail/unticked.mbox", true);
            DataGridView grid = (DataGridView)Member(form, "dataGridView1");
            grid.Rows[1].Cells[0].Value = false;

            Call(form, "btnContinue_Click", null, null);

            Assert.Equal(new object[] { "/mail/kept.mbox" }, Program.arrMBox.ToArray());
            Assert.True(Program.show);
        }
    }
}
