/*
 * Drives the main window's config editor by calling its handlers through reflection: grid cells
 * and tree node labels are edited as a user would. The config is then fetched from or sent to the
 * StandIn logger, saved to and loaded from XML, or checked against the validators' messages.
 * EditCell and EditNode run the same validating handlers the UI runs, so a refused entry leaves
 * the control unchanged and its message lands in Window.Messages. TriggerCaptureForm arms a timer
 * before the click that opens the modal capture dialog. That dialog would otherwise block the test
 * until something on the UI thread fills it in and presses OK.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dPanel;
using DorbeVan.Commands;
using DorbeVan.GeneratedProtoBufCode;
using Xunit;

namespace Tests
{
    public class ConfigEditorTests
    {
        /// <summary>
        /// The event args are built by reflection from the first constructor found, public ones
        /// before non-public, called with (column, row, text). The handler is chosen by grid name,
        /// and any grid other than Analog or Digital goes to EbiTrack_CellValidating. The text is
        /// written into the cell only when the handler leaves Cancel false, so a refused edit
        /// changes nothing.
        /// </summary>
        private static void EditCell(Window window, string grid, int column, int row, string text)
        {
            var args = (DataGridViewCellValidatingEventArgs)typeof(DataGridViewCellValidatingEventArgs).GetConstructors()
                .Concat(typeof(DataGridViewCellValidatingEventArgs).GetConstructors(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
                .First().Invoke(new object[] { column, row, text });
            window.Call(grid == "AnalogGridView" ? "AnalogGridView_CellValidating" : grid == "DigitalGridView" ? "DigitalGridView_CellValidating" : "EbiTrack_CellValidating",
                window.Get<DataGridView>(grid), args);
            if (!args.Cancel)
                window.Get<DataGridView>(grid)[column, row].Value = text;
        }

        /// <summary>
        /// Selects the one node whose Name matches anywhere in the tree; Single throws on none or
        /// several. It then sends the tree an F2 key-down and raises AfterLabelEdit with the new
        /// label, which the handler parses and validates.
        /// </summary>
        private static void EditNode(Window window, string name, string label)
        {
            var tree = window.Get<TreeView>("GeneralTreeView");
            tree.SelectedNode = tree.Nodes.Find(name, true).Single();
            window.Call("GeneralTreeView_KeyDown", tree, new KeyEventArgs(Keys.F2));
            window.Call("GeneralTreeView_AfterLabelEdit", tree, new NodeLabelEditEventArgs(tree.SelectedNode, label));
        }

        [Fact]
        public void GetsTheLoggersConfigAndSendsItBackEdited()
        {
            using (var standIn = new StandIn())
            using (var window = Window.Connected())
            {
                window.Click("GetConfigButton_Click");
                var tree = window.Get<TreeView>("GeneralTreeView");
                // Nodes.Find matches on the node's Name, built here from ConfigBinding constants,
                // while the node's Text has the form "Name = value".
                Assert.Equal("Sitename = Stand-in site", tree.Nodes.Find(ConfigBinding.SiteNameName, true).Single().Text);
                Assert.IsType<dPanel.UI.DropDownTreeNode>(tree.Nodes.Find(ConfigBinding.StandaloneName + ConfigBinding.StandaloneType, true).Single());
                Assert.Equal(8, window.Get<DataGridView>("EbiTrackUnitGridView").Rows.Count);

                EditCell(window, "AnalogGridView", 1, 0, "Pump current");
                EditCell(window, "EbiTrackUnitGridView", 2, 1, "4711");
                EditNode(window, ConfigBinding.BuflenName + ConfigBinding.BuflenType, "Buffer Length = 512");
                // The title ends with " *" once there are unsaved edits, so this checks that the
                // three accepted edits marked the config as changed.
                Assert.EndsWith("Stand-in site default.xml *", window.Form.Text);
                window.Click("SendConfigButton_Click");

                // Reads what the StandIn logger now holds, so these asserts show the edits reached
                // it over the connection. An unedited field such as serNo 1234 went back as it
                // was.
                var held = standIn.Logger.Config;
                Assert.Equal("Config sent to logger.", window.Messages.Last());
                Assert.Equal("Pump current", held.anaCfg.aip[0].name);
                Assert.Equal(4711u, held.ebiCfg.ebt[1].keyNo);
                Assert.Equal(512u, held.pushCfg.qty);
                Assert.Equal(1234u, held.unitCfg.serNo);
            }
        }

        [Fact]
        public void RefusesInvalidEntriesWithTheValidatorsMessage()
        {
            // No StandIn is started here, so only the window's local validation is exercised.
            using (var window = new Window())
            {
                EditCell(window, "AnalogGridView", 2, 0, "12.3456");
                EditNode(window, ConfigBinding.BuflenName + ConfigBinding.BuflenType, "Buffer Length = lots");
                EditCell(window, "EbiTrackUnitGridView", 2, 0, "1000000");

                // Each refused entry adds one message, in order. The grid cell keeps its value of
                // 4, and the title gets no "*" because refused edits are not applied.
                Assert.Equal(new[] { "Max 3 decimal places!", "Not a valid unsigned integer value!", "Key Number must be between 0 and 999999" }, window.Messages);
                Assert.Equal(4f, window.Get<DataGridView>("AnalogGridView")[2, 0].Value);
                Assert.False(window.Form.Text.EndsWith("*"));
            }
        }

        [Fact]
        public void RefusesToSendAConfigOverTheSizeLimit()
        {
            using (var standIn = new StandIn())
            using (var window = Window.Connected())
            {
                // Filling every digital input name with 120 characters makes the config too large
                // for the send handler. The logger's first name still being RelayA01 shows nothing
                // was sent.
                foreach (DataGridViewRow row in window.Get<DataGridView>("DigitalGridView").Rows)
                    row.Cells[1].Value = new string('x', 120);
                window.Click("SendConfigButton_Click");

                Assert.StartsWith("The config is too large to send:", window.Messages.Single());
                Assert.Equal("RelayA01", standIn.Logger.Config.dipCfg.dip[0].name);
            }
        }

        [Fact]
        public void SavesTheConfigAndLoadsItBack()
        {
            using (var window = new Window())
            {
                // A random file name in the temp directory keeps runs apart. The path is given
                // through FileToPick, which the window helper types into the save and open
                // dialogs.
                var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
                EditCell(window, "DigitalGridView", 1, 3, "Door contact");
                window.FileToPick = file;
                window.Click("SaveConfigButton_Click");
                Assert.EndsWith(Path.GetFileName(file), window.Form.Text);

                // Overwriting the cell after saving lets the load prove it restored the saved
                // value. The XML is also deserialized directly as RDCfg to check what was written.
                EditCell(window, "DigitalGridView", 1, 3, "Changed");
                window.Click("LoadConfigButton_Click");

                Assert.Equal("Door contact", window.Get<DataGridView>("DigitalGridView")[1, 3].Value);
                Assert.Equal("Door contact", ((RDCfg)new System.Xml.Serialization.XmlSerializer(typeof(RDCfg)).Deserialize(File.OpenRead(file))).dipCfg.dip[3].name);
                Assert.False(window.Form.Text.EndsWith("*"));
            }
        }

        [Fact]
        public void EditsACaptureOnlyForFirmwareThatHasCaptures()
        {
            using (var standIn = new StandIn())
            using (var window = Window.Connected())
            {
                // With the StandIn's firmware the button starts enabled; later the master version
                // is lowered to 390 and updateButtons must disable it.
                Assert.True(window.Get<Button>("NewCaptureButton").Enabled);
                // The capture dialog is modal and the window helper skips TriggerCaptureForm, so
                // its name is filled in and OK pressed from the timer set up here, before the
                // click that opens it.
                TriggerCaptureForm(window, form =>
                {
                    ((TextBox)Window.Field(form, "TriggerNameBox")).Text = "Point 12 swing";
                    form.GetType().GetMethod("okButton_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
                });
                window.Click("NewCaptureButton_Click");

                var captures = window.Get<DataGridView>("CapturesGridView");
                Assert.Contains(captures.Rows.Cast<DataGridViewRow>(), row => (string)row.Cells[ConfigBinding.capCfg_name].Value == "Point 12 swing" && (bool)row.Cells[ConfigBinding.capCfg_enable].Value);
                Assert.EndsWith("*", window.Form.Text);
                Assert.Empty(window.Messages);

                // Selects the tab holding the captures grid and lets the window process its queued
                // events before checking which columns are visible.
                window.Get<TabControl>("MainTabControl").SelectedTab = window.Get<TabPage>("ConfigTabPage");
                window.Get<TabControl>("ConfigTablesTabControl").SelectedTab = window.Get<TabPage>("CapturesTabPage");
                window.Wait(200);
                Assert.Equal(new[] { ConfigBinding.capCfg_push, ConfigBinding.capCfg_enable, ConfigBinding.capCfg_name },
                    captures.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).Select(column => column.Name));

                window.Get<RDStat>("_realTimeStatus").fwVerMaster = 390;
                window.Call("updateButtons");
                Assert.False(window.Get<Button>("NewCaptureButton").Enabled);
            }
        }

        [Fact]
        public void TriggerCaptureFormKeepsAPairsHalvesTogether()
        {
            // Capture 2 is made one half of a pair with capture 5. Opening the form on index 5
            // must select index 2, and DataSet carries pair 2, the name, enable, dir negated from
            // 1 to -1, and offset 2 onto capture 5. Capture 2 keeps pair 5 and also gets offset 2.
            var config = DefaultConfigurationCreator.CreateDefaultConfig();
            var (first, second) = (config.capCfg.cap[2], config.capCfg.cap[5]);
            first.enable = true;
            first.name = "Points 7A";
            first.dir = 1;
            first.pair = 5;

            using (var form = new dPanel.UI.TriggerCaptureForm())
            {
                form.DataSet(config, 5, false);
                Assert.Equal(2, Window.Field(form, "selectedCaptureIndex"));
            }

            Assert.Equal(new object[] { 2u, "Points 7A", true, -1, 2u }, new object[] { second.pair, second.name, second.enable, second.dir, second.offset });
            Assert.Equal(new object[] { 5u, 2u }, new object[] { first.pair, first.offset });
        }

        /// <summary>
        /// Polls every 100 ms on a pool thread for a visible capture form. Once one is found, the
        /// timer disposes itself and the edit is handed to the form's UI thread with BeginInvoke,
        /// since controls belong to the thread that created them. The timer variable is declared
        /// first so the callback can refer to it.
        /// </summary>
        private static void TriggerCaptureForm(Window window, System.Action<Form> edit)
        {
            System.Threading.Timer timer = null;
            timer = new System.Threading.Timer(_ =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is dPanel.UI.TriggerCaptureForm && f.Visible);
                if (form == null) return;
                timer.Dispose();
                form.BeginInvoke(new System.Action(() => edit(form)));
            }, null, 100, 100);
        }
    }
}
