/*
 * Converts a device configuration object to and from the panel's editing structures: analogue,
 * digital and capture DataTables, plus TreeNodes for the general settings. ConfigToDataTables
 * creates the table columns and fills the rows and tree nodes. DataTablesToConfig starts from a
 * default configuration and reads the same structures back. The two methods depend on each other's
 * layout in two ways. Table columns are read back by position. Tree nodes are found by their Name,
 * which is a handle constant joined to a type suffix, and their Text holds "label = value" for
 * ParseValue to split.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using dPanel.UI;
using DorbeVan.Commands;

namespace dPanel
{
    public class ConfigBinding
    {
        public static string NonLinHeader = "Non-Linear Change";

        /// <summary>
        /// Column headings for the analogue and digital tables. DataTablesToConfig reads these
        /// columns by position, not by heading.
        /// </summary>
        public const string NameHeader = "Name";
        public const string BackContactHeader = "Back Contact";
        public const string V4maHeader = "Value @ 4mA";
        public const string V20maHeader = "Value @ 20mA";
        public const string UnitsHeader = "Units";
        public const string ChgHeader = "Change Threshold [%]";
        public const string SendHeader = "Send to Server";

        /// <summary>
        /// Each setting has a handle and a type suffix. ConfigToDataTables sets a node's Name to
        /// handle plus suffix, and DataTablesToConfig searches for the same concatenation, so
        /// changing either half on one side only makes the lookup find nothing. An empty suffix
        /// leaves the handle alone, so the APN node's Name is just "APN".
        /// </summary>
        public const string ApnName = "APN";
        public const string ApnType = "";
        public const string UserName = "Username";
        public const string UserType = "";
        public const string PassName = "Password";
        public const string PassType = "";
        public const string UrlName = "URL";
        public const string UrlType = "";
        public const string DevidName = "Device Id";
        public const string DevidType = "_uint";
        public const string BuflenName = "Buffer Length";
        public const string BuflenType = "_uint";
        public const string BuftoutName = "Buffer Timeout";
        public const string BuftoutType = "_uint";
        public const string SamplePeriodName = "Sample Period";
        public const string SamplePeriodType = "_uint";
        public const string SampleCombineName = "Averaging Group Size";
        public const string SampleCombineType = "_uint";

        public const string IpName = "ip";  // these are the handles
        public static string IpType = "_ip";  // these are the handles
        public const string SubnetName = "subnet";
        public static string SubnetType = "_ip";
        public const string GwName = "gw";
        public static string GwType = "_ip";
        public const string DnsName = "dns";
        public static string DnsType = "_ip";

        public static string BearerName = "bearer";
        public static string BearerType = "_enum";
        public static string ProtocolName = "protocol";
        public static string ProtocolType = "_enum";

        public static string EthernetUseName = "ethernet";
        public static string EthernetUseType = "_bool";
        public static string DhcpUseName = "dhcp";
        public static string DhcpUseType = "_bool";

        public static string StandaloneName = "standalone";
        public static string StandaloneType = "_bool";

        public const string SernoName = "Serial Number";
        public const string SernoType = "_uint";
        public const string SiteNameName = "Site Name";
        public const string SiteNameType = "";

        public const string DigPushName = "Send to Server";
        public const string DigPushType = "_bool";

        #region Captures
        /// <summary>
        /// These values are the capTable column names. ConfigToDataTables adds the columns in an
        /// order that DataTablesToConfig reads back by index.
        /// </summary>
        public const string capCfg_id = "id"; //UInt32
        public const string capCfg_name = "Capture Name"; //value, string, 
        public const string capCfg_offset = "offset"; //UInt32
        public const string capCfg_push = "Send to server"; //CB, Boolean, 
        public const string capCfg_enable = "Enabled"; //CB, Boolean,
        public const string capCfg_pair = "pair"; //UInt32

        public const string capCfg_start_type = "start_type"; //DDL, UInt32,
        public const string capCfg_start_chan = "start_chan"; //UInt32
        public const string capCfg_start_offset = "start_offset"; //UInt32
        public const string capCfg_start_push = "start_push"; //CB, Boolean
        public const string capCfg_start_level = "start_level"; //value, string
        public const string capCfg_end_type = "end_type"; //DDL, UInt32
        public const string capCfg_end_chan = "end_chan"; //UInt32
        public const string capCfg_end_offset = "end_offset"; //UInt32
        public const string capCfg_end_push = "end_push"; //CB, Boolean
        public const string capCfg_end_level = "end_level"; //value, string

        public const string capCfg_chan = "chan"; //DDL, UInt32,
        public const string capCfg_dir = "dir"; //DDL, int
        public const string capCfg_floor = "floor"; //value, string

        public const string defaultCaptureName = "<NEW>";
        #endregion
        public const int MIMOSA_OFFSET_DIGITAL = 128;
        public const int MIMOSA_OFFSET_ANALOG = 576;
        public const int MIMOSA_OFFSET_CAPTURES = 1536;
        public const int MIMOSA_OFFSET_CAPDIR = 1792;

        /// <summary>
        /// Fills the tables and the tree from cfg. Each section of cfg may be null, which leaves
        /// out its rows or tree group, but all columns are always created. Adding a column name a
        /// table already has throws DuplicateNameException, so every table must start without
        /// columns. genTree is cleared first, so earlier nodes do not survive.
        /// </summary>
        public static void ConfigToDataTables(DorbeVan.GeneratedProtoBufCode.RDCfg cfg, DataTable anaTable, DataTable digTable, DataTable capTable, List<TreeNode> genTree)
        {
            anaTable.Columns.Add("Channel", typeof(string));
            // The channel label is derived from the id, so it is read-only; DataTablesToConfig
            // parses the id back out of it.
            anaTable.Columns[0].ReadOnly = true;
            anaTable.Columns.Add(NameHeader, typeof(string));
            anaTable.Columns.Add(V4maHeader, typeof(float));
            anaTable.Columns.Add(V20maHeader, typeof(float));
            anaTable.Columns.Add(UnitsHeader, typeof(string));
            anaTable.Columns.Add(ChgHeader, typeof(float));
            anaTable.Columns.Add(SendHeader, typeof(bool));

            // A channel gets a row only when it has scaling with both mA endpoints specified.
            // DataTablesToConfig rebuilds anaCfg from the rows alone, so channels skipped here are
            // absent from the saved configuration.
            if (cfg.anaCfg != null)
                foreach (var channel in cfg.anaCfg.aip)
                    if (channel.anaScale != null)
                        if (channel.anaScale.ma20Specified && channel.anaScale.ma4Specified)
                        {
                            // The device stores the change threshold in engineering units, but the
                            // table shows it as a percentage of the 4 to 20 mA span. For example,
                            // ma4 = 0, ma20 = 10 and chg = 0.5 give r = 10 and 0.5 / 10 * 100 = 5
                            // %. A span of 0.001 or less shows 0 instead of dividing by a
                            // near-zero range.
                            var r = Math.Abs(channel.anaScale.ma20 - channel.anaScale.ma4);
                            // The label is "AN-" plus the one-based id in two digits, so id 0
                            // becomes "AN-01". The argument order must match the column order
                            // above.
                            anaTable.Rows.Add("AN-" + (channel.id + 1).ToString("00"), channel.name, channel.anaScale.ma4, channel.anaScale.ma20, channel.anaScale.units, r > 0.001 ? channel.anaAcq.chg / r * 100d : 0d, channel.push);
                        }

            digTable.Columns.Add("Channel", typeof(string));
            digTable.Columns[0].ReadOnly = true;
            digTable.Columns.Add(NameHeader, typeof(string));
            digTable.Columns.Add(BackContactHeader, typeof(bool));
            if (cfg.dipCfg != null)
            foreach (var channel in cfg.dipCfg.dip)
                    digTable.Rows.Add("A"+ (channel.id + 1).ToString("00"), channel.name, channel.back);

            // Capture columns are added in the exact order that DataTablesToConfig reads ItemArray
            // by index, with the name last. Inserting or reordering a column here shifts every
            // value read back there.
            capTable.Columns.Add(capCfg_id, typeof(UInt32));
            capTable.Columns.Add(capCfg_offset, typeof(UInt32));            
            capTable.Columns.Add(capCfg_push, typeof(Boolean));
            capTable.Columns.Add(capCfg_enable, typeof(Boolean));
            capTable.Columns.Add(capCfg_pair, typeof(UInt32));

            capTable.Columns.Add(capCfg_start_type, typeof(UInt32));
            capTable.Columns.Add(capCfg_start_chan, typeof(UInt32));
            capTable.Columns.Add(capCfg_start_push, typeof(Boolean));
            capTable.Columns.Add(capCfg_start_level, typeof(float));
            capTable.Columns.Add(capCfg_end_type, typeof(UInt32));
            capTable.Columns.Add(capCfg_end_chan, typeof(UInt32));
            capTable.Columns.Add(capCfg_end_push, typeof(Boolean));
            capTable.Columns.Add(capCfg_end_level, typeof(float));

            capTable.Columns.Add(capCfg_chan, typeof(UInt32));
            capTable.Columns.Add(capCfg_dir, typeof(int));
            capTable.Columns.Add(capCfg_floor, typeof(float));

            capTable.Columns.Add(capCfg_name, typeof(string));

            if (cfg.capCfg != null)
                foreach (var cap in cfg.capCfg.cap)
                    capTable.Rows.Add(cap.id, cap.offset, cap.push, cap.enable, cap.pair, cap.start.type, cap.start.chan, cap.start.push, cap.start.level, cap.end.type, cap.end.chan, cap.end.push, cap.end.level, cap.chan, cap.dir, cap.floor, cap.name);

            genTree.Clear();

            if (cfg.unitCfg != null)
            {
                // i records which array slot holds the standalone drop-down, because the site-name
                // node exists only when siteName is set.
                int i = -1;
                TreeNode[] n;
                // With no site name there is no node named SiteNameName. The Find for it in
                // DataTablesToConfig then gets an empty array, so that method's unit block stops
                // after the serial number and standalone is not read from the tree.
                if (cfg.unitCfg.siteName == null)
                {
                    n = new TreeNode[] { 
                        new TreeNode("Serial Number = " + cfg.unitCfg.serNo),
                        new DropDownTreeNode("Standalone = " + cfg.unitCfg.standalone)
                    };
                    n[1].Name = StandaloneName + StandaloneType;
                    i = 1;
                }
                else
                {
                    n = new TreeNode[] { 
                        new TreeNode("Serial Number = " + cfg.unitCfg.serNo),
                        new TreeNode("Sitename = " + cfg.unitCfg.siteName),
                        new DropDownTreeNode("Standalone = " + cfg.unitCfg.standalone)
                    };
                    n[1].Name = SiteNameName;
                    n[2].Name = StandaloneName + StandaloneType;
                    i = 2;
                }
                // The drop-down items use the same "label = value" text as the node, with index 0
                // for False and index 1 for True, so the selected index follows directly from the
                // bool.
                DropDownTreeNode didittn = (DropDownTreeNode)n[i];
                didittn.ComboBox.Items.Add("Standalone = False");
                didittn.ComboBox.Items.Add("Standalone = True");
                didittn.ComboBox.SelectedIndex = cfg.unitCfg.standalone ? 1 : 0;
                n[0].Name = SernoName + SernoType;

                var root = new TreeNode("Unit", n);
                genTree.Add(root);
                genTree.Last().Expand();
            }

            if (cfg.comsCfg != null)
            {
                // The text labels differ from the handles, for example "APN/PPP Username" against
                // "Username". That is harmless, because lookups use Name, not Text.
                TreeNode[] n = { 
                        new TreeNode("APN = " + cfg.comsCfg.apn),
						new TreeNode("APN/PPP Username = " + cfg.comsCfg.user),
						new TreeNode("APN/PPP Password = " + cfg.comsCfg.pass),
						new TreeNode("URL = " + cfg.comsCfg.url),
						new TreeNode("Device Id = " + cfg.comsCfg.devId)
					};

                n[0].Name = ConfigBinding.ApnName;
                n[1].Name = ConfigBinding.UserName;
                n[2].Name = ConfigBinding.PassName;
                n[3].Name = ConfigBinding.UrlName;
                n[4].Name = ConfigBinding.DevidName + ConfigBinding.DevidType;

                var root = new TreeNode("Server comms", n);
                genTree.Add(root);
                genTree.Last().Expand();

                // Each address is built from the stored number with IPAddress(long), whose
                // ToString gives dotted form. DataTablesToConfig reverses this with
                // IPAddress.Parse and Address, which returns the same number.
                TreeNode[] m = { 
                            new DropDownTreeNode("Use Ethernet = " + cfg.comsCfg.eth), 
                            new DropDownTreeNode("Use DHCP = " + cfg.comsCfg.ethdhcp),
                            new TreeNode("IP Address = " + new IPAddress(cfg.comsCfg.ethIP.ipAddr)),
                            new TreeNode("Subnet Mask = " + new IPAddress(cfg.comsCfg.ethIP.subnet)),
                            new TreeNode("Gateway address = " + new IPAddress(cfg.comsCfg.ethIP.gw)),
                            new TreeNode("DNS server = " + new IPAddress(cfg.comsCfg.ethIP.dns))
                };
                m[0].Name = EthernetUseName + EthernetUseType;
                var becuu = (DropDownTreeNode)m[0];
                becuu.ComboBox.Items.Add("Use Ethernet = False");
                becuu.ComboBox.Items.Add("Use Ethernet = True");
                becuu.ComboBox.SelectedIndex = cfg.comsCfg.eth ? 1 : 0;
                m[1].Name = DhcpUseName + DhcpUseType;
                var becudu = (DropDownTreeNode)m[1];
                becudu.ComboBox.Items.Add("Use DHCP = False");
                becudu.ComboBox.Items.Add("Use DHCP = True");
                becudu.ComboBox.SelectedIndex = cfg.comsCfg.ethdhcp ? 1 : 0;
                m[2].Name = IpName + IpType;
                m[3].Name = SubnetName + SubnetType;
                m[4].Name = GwName + GwType;
                m[5].Name = DnsName + DnsType;
                var eth = new TreeNode("Ethernet", m);
                genTree.Add(eth);
                genTree.Last().Expand();
            }

            if (cfg.pushCfg != null)
            {
                TreeNode[] n = { 
                        new TreeNode("Buffer Length = " + cfg.pushCfg.qty),
						new TreeNode("Buffer Timeout = " + cfg.pushCfg.timeout),
				};
                n[0].Name = ConfigBinding.BuflenName + ConfigBinding.BuflenType;
                n[1].Name = ConfigBinding.BuftoutName + ConfigBinding.BuftoutType;
                var root = new TreeNode("Batching", n);
                genTree.Add(root);
                genTree.Last().Expand();
            }

            // dipCfg appears in two places: its channels as digTable rows and its push flag as
            // this node.
            if (cfg.dipCfg != null)
            {
                TreeNode[] n = { 
                        new DropDownTreeNode("Send to Server = " + cfg.dipCfg.push),
                };
                n[0].Name = ConfigBinding.DigPushName + ConfigBinding.DigPushType;
                var becuu = (DropDownTreeNode)n[0];
                becuu.ComboBox.Items.Add("Send to Server = False");
                becuu.ComboBox.Items.Add("Send to Server = True");
                // When push was never specified, the drop-down shows False whatever value the
                // field holds.
                if (cfg.dipCfg.pushSpecified)
                    becuu.ComboBox.SelectedIndex = cfg.dipCfg.push ? 1 : 0;
                else
                    becuu.ComboBox.SelectedIndex = 0;
                var root = new TreeNode("Sending Digitals", n);
                genTree.Add(root);
                genTree.Last().Expand();
            }
        }

        /// <summary>
        /// Returns the text after an "=" that directly follows a run of non-space characters, with
        /// surrounding white space trimmed. It returns an empty string when there is no such "=" or
        /// nothing but white space after it. For "Sitename = My Site" the result is "My Site". For
        /// "APN/PPP Password = a=b" it is "a=b", because the leftmost match starts at "Password".
        /// </summary>
        public static string ParseValue(string line)
        {
            // should probably take form: foo[ ]*=[ ]*bar
            string val = "";
            var regEx1 = new Regex(@"\S+\s*=\s*(\S(.*\S)?)");
            var m = regEx1.Match(line);
            if (m.Success)
                val = m.Groups[1].Value;
            return val;
        }

        /// <summary>
        /// Returns the first run of digits that follows at least one non-digit, so "AN-01" gives
        /// "01" and "A05" gives "05". Input with no such run, such as a label that is only "12",
        /// comes back unchanged for the caller to parse.
        /// </summary>
        public static string ParseOffset(string channel)
        {
            // should probably take form: foo[0-9]+
            string val = channel;
            var regEx1 = new Regex(@"[^\d]+(\d+)");
            var m = regEx1.Match(channel);
            if (m.Success)
                val = m.Groups[1].Value;
            return val;
        }

        /// <summary>
        /// Builds cfg from the edited structures and returns false only when the digital or
        /// analogue part fails. cfg is assigned in every case and holds whatever was filled in
        /// before a failure. The unit, comms and batching blocks each catch their own exceptions
        /// and only write them to debug output, so a missing node or bad value stops the rest of
        /// that block but not the method. The capture loop has no handler, so its exceptions reach
        /// the caller.
        /// </summary>
        public static bool DataTablesToConfig(out DorbeVan.GeneratedProtoBufCode.RDCfg cfg, DataTable anaTable, DataTable digTable, DataTable capTable, TreeNodeCollection genTree)
        {
            // The blocks below write into the default object's unitCfg, comsCfg and pushCfg
            // sections. They replace the digital, analogue and capture sections outright.
            cfg = DorbeVan.Commands.DefaultConfigurationCreator.CreateDefaultConfig();

            try
            {
                // Find searches every level by Name and returns an array. The [0] throws when no
                // node has that name, and the catch below absorbs it.
                cfg.unitCfg.serNo = UInt32.Parse(ParseValue(genTree.Find(SernoName + SernoType, true)[0].Text));
                cfg.unitCfg.siteName = ParseValue(genTree.Find(SiteNameName, true)[0].Text);
                cfg.unitCfg.standalone = Boolean.Parse(ParseValue(genTree.Find(StandaloneName + StandaloneType, true)[0].Text));
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.ToString());
            }

            try
            {
                cfg.comsCfg.apn = ParseValue(genTree.Find(ApnName, true)[0].Text);
                cfg.comsCfg.user = ParseValue(genTree.Find(UserName, true)[0].Text);
                cfg.comsCfg.pass = ParseValue(genTree.Find(PassName, true)[0].Text);
                cfg.comsCfg.devId = UInt32.Parse(ParseValue(genTree.Find(DevidName + DevidType, true)[0].Text));
                cfg.comsCfg.url = ParseValue(genTree.Find(UrlName, true)[0].Text);

                cfg.comsCfg.eth = Boolean.Parse(ParseValue(genTree.Find(EthernetUseName + EthernetUseType, true)[0].Text));
                cfg.comsCfg.ethdhcp = Boolean.Parse(ParseValue(genTree.Find(DhcpUseName + DhcpUseType, true)[0].Text));
                cfg.comsCfg.ethIP.ipAddr = (uint)IPAddress.Parse(ParseValue(genTree.Find(IpName + IpType, true)[0].Text)).Address;
                cfg.comsCfg.ethIP.subnet = (uint)IPAddress.Parse(ParseValue(genTree.Find(SubnetName + SubnetType, true)[0].Text)).Address;
                cfg.comsCfg.ethIP.gw = (uint)IPAddress.Parse(ParseValue(genTree.Find(GwName + GwType, true)[0].Text)).Address;
                cfg.comsCfg.ethIP.dns = (uint)IPAddress.Parse(ParseValue(genTree.Find(DnsName + DnsType, true)[0].Text)).Address;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.ToString());
            }

            try
            {
                cfg.pushCfg.qty = UInt32.Parse(ParseValue(genTree.Find(BuflenName + BuflenType, true)[0].Text));
                cfg.pushCfg.timeout = UInt32.Parse(ParseValue(genTree.Find(BuftoutName + BuftoutType, true)[0].Text));
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.ToString());
            }

            try
            {
                // dipCfg is a new object, so only push and the channel list are set on it.
                cfg.dipCfg = new DorbeVan.GeneratedProtoBufCode.RDDipCfg() {
                    push = Boolean.Parse(ParseValue(genTree.Find(ConfigBinding.DigPushName + ConfigBinding.DigPushType, true)[0].Text))
                };
                foreach (DataRow row in digTable.Rows)
                {
                    // The one-based number from the label becomes the zero-based id and offset:
                    // "A05" gives 5, then 4.
                    int channel = int.Parse(ParseOffset((string)row.ItemArray[0]));
                    string name = "";
                    // An empty name cell holds DBNull and becomes an empty string. An empty Back
                    // Contact cell instead makes the bool cast throw, and the method then returns
                    // false.
                    if (row.ItemArray[1] != null && !(row.ItemArray[1] is DBNull))
                        name = (string)row.ItemArray[1];
                    
                    cfg.dipCfg.dip.Add(new DorbeVan.GeneratedProtoBufCode.RDDipChCfg() { 
                        id = (uint)(channel - 1), 
                        offset = (uint)(channel - 1), 
                        name = name, 
                        back = (bool)row.ItemArray[2]
                    });
                }

                // The analogue section's method, period and combine values are fixed here, not
                // taken from the tables.
                cfg.anaCfg = new DorbeVan.GeneratedProtoBufCode.RDAnaCfg()
                {
                    method = 2,
                    period = 2000,
                    combine = 5
                };
                foreach (DataRow row in anaTable.Rows)
                {
                    int channel = int.Parse(ParseOffset((string)row.ItemArray[0]));
                    string name = "";
                    if (row.ItemArray[1] != null && !(row.ItemArray[1] is DBNull))
                        name = (string)row.ItemArray[1];
                    string units = "";
                    if (row.ItemArray[4] != null && !(row.ItemArray[4] is DBNull))
                        units = (string)row.ItemArray[4];
                    // The Change Threshold column is a percentage of the span, so it is turned
                    // back into engineering units. A span of 10 and 5 % give 10 * 5 * 0.01 = 0.5,
                    // the inverse of the conversion in ConfigToDataTables. The casts unbox the
                    // float columns, so an empty cell throws.
                    float r = Math.Abs((float)row.ItemArray[3] - (float)row.ItemArray[2]);

                    // Every channel written back is enabled, powered and given scaleType 0,
                    // whatever its settings were before.
                    cfg.anaCfg.aip.Add(new DorbeVan.GeneratedProtoBufCode.RDAnaChCfg()
                    {
                        anaEnable = true,
                        anapPwr = true,
                        id = (uint)(channel - 1),
                        offset = (uint)(channel - 1),
                        name = name,
                        anaScale = new DorbeVan.GeneratedProtoBufCode.RDAnaChScaling()
                        {
                            ma4 = (float)row.ItemArray[2],
                            ma20 = (float)row.ItemArray[3],
                            units = units,
                            scaleType = 0,
                        },
                        anaAcq = new DorbeVan.GeneratedProtoBufCode.RDAnaChAcq()
                        {
                            chg = (r) * (float)row.ItemArray[5] * 0.01f,
                            acqMethod=0
                        },
                        push = (bool)row.ItemArray[6]
                    });
                }

            }
            catch (Exception e)
            {
                // On this path cfg keeps digital and analogue sections that are only partly built.
                System.Diagnostics.Debug.WriteLine(e.ToString());
                return false;
            }

            // Capture rows are read purely by position, with i advancing once per column in the
            // order ConfigToDataTables added them. Convert accepts the boxed column types
            // directly.
            cfg.capCfg = new DorbeVan.GeneratedProtoBufCode.RDCapCfg();
            int count=0;
            foreach (DataRow row in capTable.Rows)
            {
                int i = 0;
                uint id = Convert.ToUInt32(row.ItemArray[i++]);
                uint offset = Convert.ToUInt32(row.ItemArray[i++]);
                count++;
                bool push = Convert.ToBoolean(row.ItemArray[i++]);
                bool enable = Convert.ToBoolean(row.ItemArray[i++]);
                uint pair = Convert.ToUInt32(row.ItemArray[i++]);
                uint start_type = Convert.ToUInt32(row.ItemArray[i++]);
                uint start_chan = Convert.ToUInt32(row.ItemArray[i++]);
                bool start_push = Convert.ToBoolean(row.ItemArray[i++]);
                double start_level = Convert.ToDouble(row.ItemArray[i++]);
                var start_trigg = new DorbeVan.GeneratedProtoBufCode.RDTrigger() { 
                    type=start_type,
                    chan=start_chan,
                    push=start_push,
                    level=(float)start_level
                };
                uint end_type = Convert.ToUInt32(row.ItemArray[i++]);
                uint end_chan = Convert.ToUInt32(row.ItemArray[i++]);
                bool end_push = Convert.ToBoolean(row.ItemArray[i++]);
                double end_level = Convert.ToDouble(row.ItemArray[i++]);
                var end_trigg = new DorbeVan.GeneratedProtoBufCode.RDTrigger()
                {
                    type = end_type,
                    chan = end_chan,
                    push = end_push,
                    level = (float)end_level
                };
                
                uint chan = Convert.ToUInt32(row.ItemArray[i++]);
                int dir = Convert.ToInt32(row.ItemArray[i++]);
                double floor = Convert.ToDouble(row.ItemArray[i++]);
                // The name is the last column; Convert.ToString turns DBNull into an empty string.
                string name = Convert.ToString(row.ItemArray[i++]);

                cfg.capCfg.cap.Add(new DorbeVan.GeneratedProtoBufCode.RDCapture()
                {
                    id = id,offset = offset,push = push,enable = enable,pair = pair,start = start_trigg,
                    end = end_trigg,chan = chan,dir = dir,floor = (float)floor,name = name,
                });
            }
            
            return true;
        }
    }
}
