/*
 * Checks the layout of a freshly started main window. It must be visible, with 37 columns in the
 * split grid and 48 in the loading grid. Each grid's rby column must come last. The split grid
 * must begin with the three comment columns and then the sync column.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenmeDex.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsMainWindowWithBothTables()
        {
            Ui.Run(() =>
            {
                MainWindow main = Ui.Start();
                Assert.True(main.Visible);
                Assert.Equal(37, main.DGtable.Columns.Count);
                Assert.Equal(48, main.DG_loading.Columns.Count);
                Assert.Equal(main.Tnormal_rby.Index, main.DGtable.Columns.Count - 1);
                Assert.Equal(main.Tloading_limit_rby.Index, main.DG_loading.Columns.Count - 1);
                Assert.Equal(new[] { "Tnormal_comment1", "Tnormal_comment2", "Tnormal_comment3", "Tnormal_sync" },
                    main.DGtable.Columns.Cast<DataGridViewColumn>().Take(4).Select(c => c.Name));
            });
        }
    }
}
