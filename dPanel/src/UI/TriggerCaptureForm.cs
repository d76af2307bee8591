/*
 * Edits the trigger capture entries of an RDCfg in place, showing one selected capture and, when
 * it is paired, its partner entry beside it. DataSet must be called first: it picks the starting
 * entry, then CopyDataToForm validates the entries, fills the channel lists and values, and hands
 * over to EnablesAndDisables. That method sets which controls are usable and works out the
 * previous, next and first free entries. Each edit handler writes straight into the capture
 * objects and then reruns EnablesAndDisables, which revalidates the pair. The doingEnables counter
 * is shared by these refresh methods, so events raised while they set control values are ignored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.Utilities;
using DorbeVan.Commands;

namespace dPanel.UI
{
    public partial class TriggerCaptureForm : Form
    {
        /// <summary>
        /// The configuration being edited; the form changes its capture list directly and keeps no
        /// copy of it.
        /// </summary>
        private RDCfg cfg;
        private RDCapture selectedCapture;           // name of capture to configure,
        private int       selectedCaptureIndex;      // and its index in the array

        /// <summary>
        /// Set by EnablesAndDisables: NextTrigger equals the capture count and PreviousTrigger is
        /// -1 when there is no entry to move to, and these values enable or disable the navigation
        /// buttons.
        /// </summary>
        private int NextTrigger;
        private int PreviousTrigger;
        /// <summary>
        /// Above zero while CopyDataToForm or EnablesAndDisables runs; handlers that check it
        /// ignore the change events those methods raise by setting control values.
        /// </summary>
        private int doingEnables = 0;     // so we don't run reentrant enables

        /// <summary>
        /// Index of the lowest disabled entry, or -1 when every entry is enabled; the create button
        /// and DataSet both depend on it.
        /// </summary>
        private int firstEmptyCaptureIndex;
        /// <summary>
        /// Partner of selectedCapture, or null when it is unpaired; a pair value of 127 marks no
        /// partner, and any pair value below the capture count counts as paired.
        /// </summary>
        private RDCapture pairCapture;

        /// <summary>
        /// Analogue channels are numbered from this base, so channel 8192 is the first analogue
        /// input and 8201 the tenth; digital channels are numbered from 0 to 19.
        /// </summary>
        public const uint AnalogueBaseOffset      = 8192;
        public const int MaxAnalogueChannels      = 10;
        public const int MaxDigitalChannels       = 20;

        /// <summary>
        /// DataSet asks DefaultConfigurationCreator to add captures when the list is shorter than
        /// this and the requested row is out of range.
        /// </summary>
        public const uint MinAvailableCaptures = 8;

        public TriggerCaptureForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads config and selects the capture to show, starting from the given row. A negative
        /// row becomes 0, and a row past the end becomes 0, after more captures may have been
        /// added. When the entry is the second member of a pair, its lower-indexed partner is shown
        /// instead. With createNewCapture set, the first free entry is turned into a new capture
        /// once the form has been filled.
        /// </summary>
        public void DataSet(RDCfg config, int rowInCaptureList, bool createNewCapture)
        {
            if (rowInCaptureList < 0)
                rowInCaptureList = 0;

            cfg = config;
            selectedCaptureIndex = rowInCaptureList;

            if ( (UInt32)selectedCaptureIndex >= CaptureCount())   // out of range
            {
                if (CaptureCount() < MinAvailableCaptures)    // force a minimum of X trigger captures to be available
                {
                    DefaultConfigurationCreator.AddCapturesToConfig(config);
                }
                selectedCaptureIndex = 0;
            }

            // A pair value below the capture count links to a real entry; 127 and other large
            // values mean unpaired. Example: selecting row 5 whose pair is 2 moves the selection
            // to 2.
            uint p = cfg.capCfg.cap[selectedCaptureIndex].pair;
            if (p < CaptureCount())  // valid pair?
            {
                if (p < selectedCaptureIndex)  // the pair is the master, always show it first...
                    selectedCaptureIndex = (int)p;
            }

            if (!cfg.capCfg.cap[selectedCaptureIndex].enable)    // current selection is not enabled?
            {
                // find an enabled one...
                for (int i = 0; i < cfg.capCfg.cap.Count; i++)
                {
                    // There is no break, so the highest-indexed enabled entry is chosen; if none
                    // is enabled, the original selection stays.
                    if (cfg.capCfg.cap[i].enable)
                        selectedCaptureIndex = i;
                }
            }

            selectedCapture = cfg.capCfg.cap[selectedCaptureIndex];
            CopyDataToForm();

            // This comes after CopyDataToForm because that call ends in EnablesAndDisables, and
            // that is where firstEmptyCaptureIndex is set.
            if (createNewCapture)
            {
                if (firstEmptyCaptureIndex == -1)
                {
                    SimpleMessageBox.Show("All Captures are used. Please delete one to make it available for pairing.", null);
                }
                else
                {
                    createButton_Click(null, null);     // save re-typing code! thus createNew should be last to initialize
                }
            }
        }

        private UInt32 CaptureCount()
        {
            return (UInt32)cfg.capCfg.cap.Count;
        }

        private static bool IsAnalogueChannel(UInt32 chan)
        {
            return (chan >= AnalogueBaseOffset && chan < AnalogueBaseOffset + MaxAnalogueChannels);
        }

        /// <summary>
        /// Maps a channel number to its position in the trigger channel lists, where analogue names
        /// come first and digital names follow. Example: channel 8195 gives 3 and digital channel 4
        /// gives 14; anything else gives -1. Positions line up with the lists only while the
        /// analogue list holds MaxAnalogueChannels names.
        /// </summary>
        private int ChannelIndexFromChannel(UInt32 chan)
        {
            if (IsAnalogueChannel(chan))
                return (int)(chan - AnalogueBaseOffset);
            else if (chan >= 0 && chan < MaxDigitalChannels)    // then digital channel
                return (int)chan + MaxAnalogueChannels;
            else return -1;
        }

        /// <summary>
        /// For the capture channel lists, which hold only analogue names: channel 8192 gives 0, and
        /// digital channels give -1.
        /// </summary>
        private int AnalogChannelIndexFromChannel(UInt32 chan)
        {
            if (IsAnalogueChannel(chan))
                return (int)(chan - AnalogueBaseOffset);
            else return -1;
        }

        /// <summary>
        /// Inverse of ChannelIndexFromChannel: index 3 gives 8195 and index 14 gives digital
        /// channel 4.
        /// </summary>
        private UInt32 GetChannelNumberFromIndex(int Index)
        {
            if (Index < MaxAnalogueChannels)
                return (UInt32)(AnalogueBaseOffset + Index);
            else
                return (UInt32)(Index - MaxAnalogueChannels);
        }

        /// <summary>
        /// Keeps any digital or analogue channel number and replaces anything else with digital
        /// channel 0.
        /// </summary>
        private UInt32 ValidatedChannelNumber(UInt32 c)
        {
            if (c >= 0 && c < MaxDigitalChannels)   // ie type CaptureDigital... 
                return c;
            else if (IsAnalogueChannel(c))
                return c;
            else return 0;  // invalid channel so smallest digital channel...
        }
        /// <summary>
        /// Any non-analogue number, digital included, becomes the first analogue channel, 8192.
        /// </summary>
        private UInt32 ValidateAnalogueChannel(UInt32 c)
        {
            if (IsAnalogueChannel(c))
                return c;
            else return TriggerCaptureForm.AnalogueBaseOffset;  // invalid channel so set 1st  analog channel...
        }

        // returns a trigger type that suits the channel type
        private UInt32 ValidateType(UInt32 chan, UInt32 type)
        {
            // Type codes 1 and 2 are the digital Pick and Drop, and 3 and 4 are the analogue
            // Rising and Falling, matching SetEdgeTrigger. A code that doesn't fit the channel
            // becomes the first of its set: channel 5 with type 4 gives 1, and channel 8192 with
            // type 1 gives 3.
            if (chan >= 0 && chan <= MaxDigitalChannels)   // ie type CaptureDigital... 
            {
                if (type != 1u && type != 2u)
                    return 1u;     // default, just valid!
                else return type;
            }
            else if ( type != 3u && type != 4u )
                return 3u;  // analogue channel, so default to rising
            else return type;
        }

        /// <summary>
        /// Normalises the whole capture list, then the selected capture and its partner. Every
        /// refresh calls it first, so the stored values are ones the controls can show.
        /// </summary>
        private void ValidateCaptures()
        {
            int i;
            // Resetting every offset to the capture count marks it as unset for the next loop.
            for (i = 0; i < CaptureCount(); i++)
            {
                cfg.capCfg.cap[i].offset = CaptureCount();
            }
            // Each unset entry takes its own index as offset and gives that offset to its partner,
            // so both members of a pair share the lower index. Example: entries 2 and 5 paired
            // with each other both get offset 2, and entry 5 is skipped when the loop reaches it.
            for (i = 0; i < CaptureCount(); i++)
            {
                if (!(cfg.capCfg.cap[i].offset < CaptureCount()))  // not set?
                {
                    cfg.capCfg.cap[i].offset = (UInt32)i;     // so set it!
                    if (cfg.capCfg.cap[i].pair >= 0 && cfg.capCfg.cap[i].pair < CaptureCount())
                    {
                        cfg.capCfg.cap[(Int32)cfg.capCfg.cap[i].pair].offset = (UInt32)i;
                    }
                }
            }

            if (selectedCapture.pair < CaptureCount())  // valid pair mode?
            {
                // A capture paired with itself is moved to point at the next entry; if that runs
                // past the end, the pair is dropped just below.
                if (selectedCaptureIndex == selectedCapture.pair)
                    selectedCapture.pair += 1;

                if (!(selectedCapture.pair < CaptureCount()))    // test again now its been incremented!
                {
                    pairCapture = null;
                    selectedCapture.pair = 127u;       // try again!
                }
                else
                {
                    // The partner copies the shared fields from the selected capture and gets a
                    // back-link and the reversed direction. Edits to name, enable or push on the
                    // main capture therefore carry over to it on every refresh.
                    pairCapture = cfg.capCfg.cap[(Int32)selectedCapture.pair];
                    pairCapture.offset = selectedCapture.offset;
                    pairCapture.pair = (UInt32)selectedCaptureIndex;
                    pairCapture.name = selectedCapture.name;
                    pairCapture.enable = selectedCapture.enable;
                    // validate the pair
                    pairCapture.start.type = ValidateType(pairCapture.start.chan, pairCapture.start.type);
                    pairCapture.end.type = ValidateType(pairCapture.end.chan, pairCapture.end.type);
                    pairCapture.chan = ValidateAnalogueChannel(pairCapture.chan);
                    pairCapture.push = selectedCapture.push;
                    pairCapture.start.push = selectedCapture.push && ConfigUtils.IsCaptureTriggerDigital(pairCapture.start.type);
                    pairCapture.end.push = selectedCapture.push && ConfigUtils.IsCaptureTriggerDigital(pairCapture.end.type);
                    pairCapture.dir = ConfigUtils.ReverseCaptureDirection(selectedCapture.dir);
                }
            }
            else
            {
                selectedCapture.pair = 127u;    // invalid!
            }

            if (selectedCapture.enable == false)            // if its disabled, then its not paired
            {
                selectedCapture.pair = 127u;
                pairCapture = null; 
            }

            // Direction only means something for a pair; an unpaired capture is held at 1, which
            // the direction boxes show as Normal to Reverse.
            if (selectedCapture.pair < CaptureCount())
            {
                if (!ConfigUtils.IsCaptureDirValid(selectedCapture.dir))
                    selectedCapture.dir = 1;     // so set it to a default
            }
            else
            {
                selectedCapture.dir = 1;     // just incase
            }

            // Trigger channels may be digital or analogue, but the capture channel must be
            // analogue; the types are then fixed to suit the final channels.
            selectedCapture.start.chan = ValidatedChannelNumber(selectedCapture.start.chan);
            selectedCapture.end.chan = ValidatedChannelNumber(selectedCapture.end.chan);
            selectedCapture.chan = ValidateAnalogueChannel(selectedCapture.chan);

            selectedCapture.start.type = ValidateType(selectedCapture.start.chan, selectedCapture.start.type);
            selectedCapture.end.type = ValidateType(selectedCapture.end.chan, selectedCapture.end.type);
            // A per-trigger push flag is set only when the capture pushes and ConfigUtils reports
            // that trigger type as digital.
            selectedCapture.start.push = selectedCapture.push && ConfigUtils.IsCaptureTriggerDigital(selectedCapture.start.type);
            selectedCapture.end.push = selectedCapture.push && ConfigUtils.IsCaptureTriggerDigital(selectedCapture.end.type);

        }

        // sets an edge trigger button to give pick/drop or rise/fall options depending on its channel type
        private void SetEdgeTrigger(RDTrigger t, ComboBox b)
        {
            if (IsAnalogueChannel(t.chan))      // rising falling edges
            {
                // Analogue triggers use Rising and Falling for types 3 and 4, so the selection is
                // the type minus 3; type 4 selects Falling.
                if (b.Items.Count != 2 || b.Items[0].ToString() != "Rising")
                {
                    b.Items.Clear();
                    b.Items.Add("Rising");
                    b.Items.Add("Falling");
                }
                b.SelectedIndex = (int)t.type - 3;
            }
            else
            {
                // Digital triggers use Pick and Drop for types 1 and 2, so the selection is the
                // type minus 1; type 2 selects Drop.
                if (b.Items.Count != 2 || b.Items[0].ToString() != "Drop")
                {
                    b.Items.Clear();
                    b.Items.Add("Pick");
                    b.Items.Add("Drop");
                }
                b.SelectedIndex = (int)t.type - 1;
            }
        }

        // set the drop down boxes for the start & end, pick/drop or rising/falling values
        private void SetEdgeTriggers(RDCapture myCapture, ComboBox StartEdgeBox, ComboBox EndEdgeBox)
        {
            SetEdgeTrigger(myCapture.start, StartEdgeBox);
            SetEdgeTrigger(myCapture.end, EndEdgeBox);
        }

        /// <summary>
        /// Rebuilds both direction lists; a dir of 1 shows index 0 and any other value shows index
        /// 1. Without a partner, each list holds only N/A.
        /// </summary>
        private void SetupDirectionBoxes()
        {
            DirectionBox.Items.Clear();
            PairDirectionBox.Items.Clear();
            if (pairCapture != null)
            {
                DirectionBox.Items.Add("Normal to Reverse");
                DirectionBox.Items.Add("Reverse to Normal");
                PairDirectionBox.Items.Add("Normal to Reverse");
                PairDirectionBox.Items.Add("Reverse to Normal");
                DirectionBox.SelectedIndex = selectedCapture.dir == 1 ? 0 : 1;
                PairDirectionBox.SelectedIndex = pairCapture.dir == 1 ? 0 : 1;
            }
            else
            {
                DirectionBox.Items.Add("N/A");
                PairDirectionBox.Items.Add("N/A");
                DirectionBox.SelectedIndex = 0; PairDirectionBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reloads every control from selectedCapture and pairCapture. The counter is raised first,
        /// so change handlers fired by setting Checked, Text and SelectedIndex return early; the
        /// method returns at once if a refresh is already running.
        /// </summary>
        private void CopyDataToForm()
        {
            if (++doingEnables > 1)
            {
                doingEnables--;
                return;
            }
            ValidateCaptures();     // ensure all entries are valid at the start of business

        // first set the global box string contents...
            EnabledBox.Checked = selectedCapture.enable;
            pushBox.Checked = selectedCapture.push;

            StartTriggerChannelName.Items.Clear();
            EndTriggerChannelName.Items.Clear();
            CaptureChannelName.Items.Clear();
            PairStartTriggerChannelName.Items.Clear();
            PairEndTriggerChannelName.Items.Clear();
            PairCaptureChannelName.Items.Clear();
            
            // Analogue names go in first and digital names after, which is the order
            // ChannelIndexFromChannel assumes; the capture channel lists get analogue names only.
            foreach (RDAnaChCfg c in cfg.anaCfg.aip)
            {
                StartTriggerChannelName.Items.Add(c.name);
                EndTriggerChannelName.Items.Add(c.name);
                CaptureChannelName.Items.Add(c.name);
                PairStartTriggerChannelName.Items.Add(c.name);
                PairEndTriggerChannelName.Items.Add(c.name);
                PairCaptureChannelName.Items.Add(c.name);
            }

            foreach (RDDipChCfg c in cfg.dipCfg.dip)
            {
                StartTriggerChannelName.Items.Add(c.name);
                EndTriggerChannelName.Items.Add(c.name);
                PairStartTriggerChannelName.Items.Add(c.name);
                PairEndTriggerChannelName.Items.Add(c.name);
            }

            SetupDirectionBoxes();

            // ok, set the capture start/end triggers, and their levels...
            TriggerNameBox.Text = selectedCapture.name;

            StartTriggerChannelName.SelectedIndex = ChannelIndexFromChannel(selectedCapture.start.chan);
            StartTriggerLevelBox.Text = string.Format("{0}", selectedCapture.start.level);
            EndTriggerChannelName.SelectedIndex = ChannelIndexFromChannel(selectedCapture.end.chan);
            EndTriggerLevelBox.Text = string.Format("{0}", selectedCapture.end.level);

            CaptureChannelName.SelectedIndex = AnalogChannelIndexFromChannel(selectedCapture.chan);
            // The floor is stored in channel units and shown as a percentage of the channel's 20
            // mA value.
            floorTextBox.Text = string.Format("{0}", CaptureFloorAsPercentage(selectedCapture));
            SetEdgeTriggers(selectedCapture, StartEdgeBox, EndEdgeBox);

            if (selectedCapture.pair < CaptureCount())
                SetEdgeTriggers(pairCapture, PairStartEdgeBox, PairEndEdgeBox);


            PairedCaptureBox.Checked = (selectedCapture.pair < CaptureCount());

            if (selectedCapture.pair < CaptureCount())
            {
                PairCaptureChannelName.SelectedIndex = AnalogChannelIndexFromChannel(pairCapture.chan);
                PairStartTriggerChannelName.SelectedIndex = ChannelIndexFromChannel(pairCapture.start.chan);
                PairStartTriggerLevelBox.Text = string.Format("{0}", pairCapture.start.level);
                PairEndTriggerChannelName.SelectedIndex = ChannelIndexFromChannel(pairCapture.end.chan);
                PairEndTriggerLevelBox.Text = string.Format("{0}", pairCapture.end.level);
                pairFloorTextBox.Text = string.Format("{0}", CaptureFloorAsPercentage(pairCapture));
            }
            // The counter must drop back before EnablesAndDisables is called, because its own
            // guard would otherwise see the counter above one and skip the refresh.
            doingEnables--;
            EnablesAndDisables();
        }

        /// <summary>
        /// Units text for an analogue channel comes from that channel's scale in the analogue
        /// config; digital channels have no units, so the label is cleared.
        /// </summary>
        private string GetChannelUnits(UInt32 Channel)
        {
            Channel = ValidatedChannelNumber(Channel);
            if (IsAnalogueChannel(Channel))
                return cfg.anaCfg.aip[(Int32)(Channel - AnalogueBaseOffset)].anaScale.units;
            else return "";
        }

        /// <summary>
        /// Revalidates the captures, sets the control states from them and rescans the capture list
        /// for navigation targets and free entries. It runs after every edit, and the shared
        /// counter keeps it from running inside itself or inside CopyDataToForm.
        /// </summary>
        private void EnablesAndDisables()
        {
            bool b;
            int i;
            if (++doingEnables > 1)
            {
                doingEnables--;
                return;
            }
            ValidateCaptures();     // ensure all entries are valid at the start of business

            EnabledBox.Visible = false;    // hidden at present... hmm

            if (!selectedCapture.enable)
            {
                // TriggerNameBox_TextChanged ignores this while the counter is raised, so the
                // prompt is not stored as the capture name.
                TriggerNameBox.Text = "Press 'New' to create a capture";
                groupBox2.Enabled = false;
                groupBox1.Enabled = false;
                pushBox.Enabled = false;
            }
            else
            {
                pushBox.Enabled = true;
                groupBox2.Enabled = true;
                if (selectedCapture.pair < CaptureCount())
                {
                    PairCaptureChannelName.Enabled = true;
                    PairDirectionBox.Enabled = true;
                    groupBox1.Enabled = true;
                    PairedCaptureBox.Checked = true;
                    DirectionBox.Enabled = true;
                    DirectionBoxTitle.Enabled = true;
                }
                else
                {
                    groupBox1.Enabled = false;
                    PairedCaptureBox.Checked = false;
                    DirectionBox.Enabled = false;
                    DirectionBoxTitle.Enabled = false;
                }

                // Level boxes apply only to analogue triggers; a digital trigger keeps its stored
                // level, but the level cannot be edited.
                b = IsAnalogueChannel(selectedCapture.start.chan);
                StartTriggerLevelBox.Enabled = b;
                StartTriggerLevelUnits.Enabled = b;
                StartTriggerLevelLabel.Enabled = b;
                StartTriggerLevelUnits.Text = GetChannelUnits(selectedCapture.start.chan);

                b = IsAnalogueChannel(selectedCapture.end.chan);
                EndTriggerLevelBox.Enabled = b;
                EndTriggerLevelUnits.Enabled = b;
                EndTriggerLevelLabel.Enabled = b;
                EndTriggerLevelUnits.Text = GetChannelUnits(selectedCapture.end.chan);

                SetEdgeTriggers(selectedCapture, StartEdgeBox, EndEdgeBox);

                if (selectedCapture.pair < CaptureCount())
                {
                    if (pairCapture == null)
                    {
                        System.Diagnostics.Debug.WriteLine("odd... pair specified & paircaptuire not set");
                        selectedCapture.pair = 127u;        // tidy up
                    }
                    else
                    {
                        b = IsAnalogueChannel(pairCapture.start.chan);
                        PairStartTriggerLevelBox.Enabled = b;
                        PairStartTriggerLevelUnits.Enabled = b;
                        PairStartTriggerLevelLabel.Enabled = b;
                        PairStartTriggerLevelUnits.Text = GetChannelUnits(pairCapture.start.chan);

                        b = IsAnalogueChannel(pairCapture.end.chan);
                        PairEndTriggerLevelBox.Enabled = b;
                        PairEndTriggerLevelUnits.Enabled = b;
                        PairEndTriggerLevelLabel.Enabled = b;
                        PairEndTriggerLevelUnits.Text = GetChannelUnits(pairCapture.end.chan);

                        SetEdgeTriggers(pairCapture, PairStartEdgeBox, PairEndEdgeBox);
                    }
                }
            }
            // The scan finds the lowest disabled entry, the nearest enabled entry below the
            // selection and the nearest enabled entry above it.
            PreviousTrigger = -1;
            NextTrigger = cfg.capCfg.cap.Count;
            firstEmptyCaptureIndex = -1;        
            for (i = 0; i < cfg.capCfg.cap.Count; i++)
            {
                System.Diagnostics.Debug.WriteLine("I am {0}, my pair {1} Trg {2} enabled is {3} pair is {4} WT={5} PT={6}, NT={7}",
                    selectedCapture.id, selectedCapture.pair,i,  cfg.capCfg.cap[i].enable,  cfg.capCfg.cap[i].pair,
                    selectedCaptureIndex, PreviousTrigger,NextTrigger);
                 if( cfg.capCfg.cap[i].enable == false)
                {
                    if (firstEmptyCaptureIndex == -1)
                        firstEmptyCaptureIndex = i;
                }
                 else
                 {
                    // The shown capture and its partner are never navigation targets.
                    if (i == selectedCaptureIndex || (UInt32)selectedCapture.pair == i)     // our selected pair...                        
                        continue;
                    // The higher member of a pair is skipped, so each pair is reached through its
                    // lower index. Example: with 8 entries, entry 2 selected, and enabled entries
                    // 0, 2, 4, 5 and 6 where 4 and 5 are paired, PreviousTrigger is 0 and
                    // NextTrigger is 4.
                    if (cfg.capCfg.cap[i].pair < CaptureCount() && cfg.capCfg.cap[i].pair <= i )
                        continue;
                
                    if (i < selectedCaptureIndex)
                        if (PreviousTrigger < i)
                            PreviousTrigger = i;
                    if (i > selectedCaptureIndex)
                        if (NextTrigger > i)
                            NextTrigger = i;
                 }
            }
            prevButton.Enabled = PreviousTrigger >= 0;
            // If NextTrigger still equals the count, nothing lies ahead.
            nextButton.Enabled = NextTrigger <= cfg.capCfg.cap.Count - 1;
            createButton.Enabled = firstEmptyCaptureIndex >= 0;

            TriggerNameBox.Enabled = selectedCapture.enable;
            deleteButton.Enabled = selectedCapture.enable;
            PairedCaptureBox.Enabled = selectedCapture.enable;
            label4.Enabled = selectedCapture.enable;
            SetupDirectionBoxes();
            doingEnables--;
        }
        
        /// <summary>
        /// Finds or makes a partner for selectedCapture and gives both the same base name. Example:
        /// a capture named Lift looks for an unpaired entry named "Lift {unused}", left behind when
        /// pairing was turned off; a capture named "Lift {unused}" looks for "Lift". If no name
        /// matches, the first disabled entry is taken.
        /// </summary>
        private void CreateNewPair()
        {
            pairCapture = null;
            string pairName;
            string s;

            if (selectedCapture.name.Contains(" {unused}"))
            {
                s = selectedCapture.name.Substring(0, selectedCapture.name.Length - " {unused}".Length);
                pairName = s;
            }
            else
            {
                s = selectedCapture.name;
                pairName = s + " {unused}";   // as above, our name and pair name resp.
            }

            // first off, test to see if there is a capture that exists with our name+Xxx
            int i;
            for (i = 0; i < cfg.capCfg.cap.Count; i++)
            {
                if (i == selectedCaptureIndex)
                    continue;

                if (cfg.capCfg.cap[i].name == pairName)
                {
                    // Only an entry that is not already paired can be reused.
                    if (cfg.capCfg.cap[i].pair >= CaptureCount())
                    {
                        pairCapture = cfg.capCfg.cap[i];
                        break;      // Got it, we have found a match!
                    }
                }
            }

            if (pairCapture == null)    // we couldn't find our pair, go make one!
            {
                for (i = 0; i < cfg.capCfg.cap.Count; i++)
                {
                    if (cfg.capCfg.cap[i].enable == false)
                    {
                        pairCapture = cfg.capCfg.cap[i];
                        break;
                    }
                }
            }
            if (pairCapture == null)
            {
                SimpleMessageBox.Show("All Captures are used. Please delete one to make it available for pairing.", null);
                return; //no more capture!
            }

            // ok, we've found a good partner, so he's either been pre-created, or we
            // made a new one. Either way he's in pairCapture...
            selectedCapture.pair = pairCapture.id;
            // ValidateCaptures, run from CopyDataToForm, then copies enable, push and direction
            // across, so a reused disabled partner becomes enabled along with the main capture.
            pairCapture.pair = selectedCapture.id;
            selectedCapture.name = s;
            pairCapture.name = s;     // we now both have the same name...
            // The floor is copied as a raw value, so it shows the same percentage only when both
            // captures use channels with the same scale.
            pairCapture.floor = selectedCapture.floor;
            CopyDataToForm();
        }


        /// <summary>
        /// Turning pairing off keeps the partner's data, but renames it with " {unused}" and disables
        /// it so it is free for reuse. Turning it on creates or reuses a partner.
        /// </summary>
        private void PairedCaptureBox_CheckedChanged(object sender, EventArgs e)
        {
            if (doingEnables != 0)
                return;

            // Returns when the box already matches the pair state, so only a real change creates
            // or drops a partner.
            if( ((CheckBox)sender).Checked == (selectedCapture.pair < CaptureCount()))
                return;

            if (selectedCapture.pair < CaptureCount())
            {
                selectedCapture.pair = 127u;
                if( pairCapture != null)
                {
                    pairCapture.name = pairCapture.name + " {unused}";
                    pairCapture.pair = 127u;
                    pairCapture.enable = false;
                    pairCapture = null;
                }
            }
            else
            {
                CreateNewPair();
                ValidateCaptures();
            }
            EnablesAndDisables();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, not when CopyDataToForm sets
        /// SelectedIndex, so these channel handlers need no counter check.
        /// </summary>
        private void StartTriggerChannelName_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedCapture.start.chan = GetChannelNumberFromIndex(((ComboBox)sender).SelectedIndex);
            EnablesAndDisables();
        }

        private void EndTriggerChannelName_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedCapture.end.chan = GetChannelNumberFromIndex(((ComboBox)sender).SelectedIndex);
            EnablesAndDisables();
        }

        /// <summary>
        /// Disabled entries lose any " {unused}" name here, so a partner dropped earlier can no
        /// longer be found by name in CreateNewPair. Setting DialogResult closes the form when it
        /// is shown modally.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // tidy up the unused capture entries...
            foreach (RDCapture c in cfg.capCfg.cap)
            {
                if (!c.enable)  // set it back to the new state if it never completes...
                    c.name = "<NEW>";
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void TriggerNameBox_TextChanged(object sender, EventArgs e)
        {
            // The counter check keeps names written from code, including the prompt shown for
            // disabled captures, out of the capture.
            if (doingEnables != 0)
                return;

            selectedCapture.name = ((TextBox)sender).Text;
            EnablesAndDisables();
        }

        private void CaptureChannelName_SelectedChangeCommited(object sender, EventArgs e)
        {
            selectedCapture.chan = GetChannelNumberFromIndex(((ComboBox)sender).SelectedIndex);
            EnablesAndDisables();
        }

        /// <summary>
        /// The pair controls sit in groupBox1, which EnablesAndDisables enables only when there is
        /// a partner, so pairCapture is set when these handlers run.
        /// </summary>
        private void PairStartTriggerChannelName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pairCapture.start.chan = GetChannelNumberFromIndex(((ComboBox)sender).SelectedIndex);
            EnablesAndDisables();
        }

        private void PairEndTriggerChannelName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pairCapture.end.chan = GetChannelNumberFromIndex(((ComboBox)sender).SelectedIndex);
            EnablesAndDisables();
        }
        /// <summary>
        /// Returns 0 when the text does not parse.
        /// </summary>
        private float ExtractFloatFRomMaskedTextBox(object sender)
        {
            System.Console.WriteLine("parsing [{0}]", ((TextBox)sender).Text);
            float f;
            if (float.TryParse(((TextBox)sender).Text, out f))
                return f;
            return 0.0f;
        }

        private void PairCaptureChannelName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pairCapture.chan = GetChannelNumberFromIndex(((ComboBox)sender).SelectedIndex);
            EnablesAndDisables();
        }

        /// <summary>
        /// Sets C's direction from the chosen entry, 1 for index 0 and -1 for index 1, and gives P
        /// the opposite value. Example: choosing Reverse to Normal on the main box sets it to -1
        /// and the partner to 1. Nothing happens during a refresh or when the value is unchanged.
        /// </summary>
        private void HandleDirectionBox(object sender, RDCapture C, RDCapture P)
        {
            if (doingEnables != 0)
                return;

            int i = ((ComboBox)sender).SelectedIndex == 0 ? 1 : -1;
            if (C.dir == i)
                return;

            C.dir = i;
            if (P != null)
                P.dir = C.dir == 1 ? -1 : 1;
            SetupDirectionBoxes();
        }

        private void DirectionBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            HandleDirectionBox( sender, selectedCapture, pairCapture);
        }

        /// <summary>
        /// The arguments are swapped, so the partner's box sets the partner and gives the main
        /// capture the reverse.
        /// </summary>
        private void PairDirectionBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            HandleDirectionBox(sender, pairCapture, selectedCapture);
        }

        /// <summary>
        /// EnabledBox is hidden by EnablesAndDisables, so user changes reach this handler only if
        /// the box is shown again.
        /// </summary>
        private void EnabledBox_CheckedChanged(object sender, EventArgs e)
        {
            if (doingEnables != 0)
                return;
            if (selectedCapture.enable == ((CheckBox)sender).Checked)
                return;     // no change
            selectedCapture.enable = ((CheckBox)sender).Checked;          // it disables both...
            EnablesAndDisables();
        }



        /// <summary>
        /// The type is the channel's base code, 3 for analogue or 1 for digital, plus the chosen
        /// index; Falling on an analogue trigger gives 4, and Drop on a digital one gives 2.
        /// </summary>
        private void EdgeSetType_SelectedChangeCommited(RDTrigger t, object sender)
        {
            t.type = (UInt32)(IsAnalogueChannel(t.chan) ? 3 : 1);
            t.type += (UInt32)((ComboBox)sender).SelectedIndex;
            EnablesAndDisables();
        }

        private void StartEdgeBox_SelectedChangeCommited(object sender, EventArgs e)
        {
            EdgeSetType_SelectedChangeCommited(selectedCapture.start, sender);
        }

        private void EndEdgeBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EdgeSetType_SelectedChangeCommited(selectedCapture.end, sender);
        }

        private void PairStartEdgeBox_SelectedChangeCommited(object sender, EventArgs e)
        {
            EdgeSetType_SelectedChangeCommited(pairCapture.start, sender);
        }

        private void PairEndEdgeBox_SelectedChangeCommited(object sender, EventArgs e)
        {
            EdgeSetType_SelectedChangeCommited(pairCapture.end, sender);
        }

        /// <summary>
        /// ValidateCaptures is called so the per-trigger push flags follow the capture's push setting
        /// straight away.
        /// </summary>
        private void pushBox_CheckedChanged(object sender, EventArgs e)
        {
            if (doingEnables != 0)
                return;
            // The partner picks up the new push value through ValidateCaptures; no control states
            // change here.
            selectedCapture.push = ((CheckBox)sender).Checked;
            ValidateCaptures();
        }

        /// <summary>
        /// Frees the shown capture and its partner by disabling both and resetting their name and
        /// pair, then moves to another entry.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (pairCapture != null)     // delete the partner if it exists...
            {
                pairCapture.name = "<NEW>";
                pairCapture.pair = 127u;
                pairCapture.enable = false;
            }
            selectedCapture.name = "<NEW>";
            selectedCapture.pair = 127u;
            selectedCapture.enable = false;
            ValidateCaptures();
            // NextTrigger and PreviousTrigger still come from the last refresh, which left these
            // two entries out, so either one names a remaining capture. With neither, the form
            // falls back to entry 0, which may itself be disabled.
            selectedCaptureIndex = (NextTrigger < cfg.capCfg.cap.Count ? NextTrigger : PreviousTrigger); // jump to a new capture, forward is better than back!
            if (selectedCaptureIndex < 0 || selectedCaptureIndex >= cfg.capCfg.cap.Count)
                selectedCaptureIndex = 0;
            NavigateTrigger();
        }

        /// <summary>
        /// Makes the entry at selectedCaptureIndex the shown capture, resolves its partner from the
        /// pair field and reloads the form.
        /// </summary>
        private void NavigateTrigger()
        {
            selectedCapture = cfg.capCfg.cap[selectedCaptureIndex];
            if (selectedCapture.pair < CaptureCount())
            {
                if (selectedCapture.pair < 0 || selectedCapture.pair >= cfg.capCfg.cap.Count)
                {
                    selectedCapture.pair = 127u;
                }
            }
            pairCapture = selectedCapture.pair < CaptureCount()? cfg.capCfg.cap[(Int32)selectedCapture.pair] : null;

            CopyDataToForm();
        }

        private void prevButton_Click(object sender, EventArgs e)
        {
            selectedCaptureIndex = PreviousTrigger;
            NavigateTrigger();
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            selectedCaptureIndex = NextTrigger;
            NavigateTrigger();
        }

        /// <summary>
        /// Uses the free entry found by the last refresh; the button is enabled only when one
        /// exists, and DataSet checks for -1 before calling here. The name is 1-based, so entry 3
        /// becomes Trigger Capture 4. The floor of 0.4 is in channel units, not a percentage.
        /// </summary>
        private void createButton_Click(object sender, EventArgs e)
        {
            selectedCaptureIndex = firstEmptyCaptureIndex;      // set the active
            cfg.capCfg.cap[firstEmptyCaptureIndex].name = string.Format("Trigger Capture {0}", firstEmptyCaptureIndex + 1);
            cfg.capCfg.cap[firstEmptyCaptureIndex].enable = true;
            cfg.capCfg.cap[firstEmptyCaptureIndex].push = true;
            cfg.capCfg.cap[firstEmptyCaptureIndex].pair = 127u;
            cfg.capCfg.cap[firstEmptyCaptureIndex].floor = 0.4f;
            cfg.capCfg.cap[firstEmptyCaptureIndex].start.push = true;
            cfg.capCfg.cap[firstEmptyCaptureIndex].end.push = true;
            NavigateTrigger();
        }

        /// <summary>
        /// Accepts 0 to 100 and stores the floor in channel units: 2 percent on a channel whose 20
        /// mA value is 20 gives 0.4. Cancelling keeps focus in the box until the text is valid.
        /// </summary>
        private void NoiseFloorValidate(RDCapture capture, object sender, CancelEventArgs e)
        {
            float f;
            bool ok = false;
            if (float.TryParse(((TextBox)sender).Text, out f))
            {
                if (f >= 0 && f <= 100)
                    ok = true;
            }
            if (!ok)
            {
                SimpleMessageBox.Show("Noise floor must be expressed as a percentage between 0 and 100.", null);
                e.Cancel = true;
            }
            else capture.floor = cfg.anaCfg.aip[ChannelIndexFromChannel( capture.chan)].anaScale.ma20 * f * 0.01f;
        }

        /// <summary>
        /// Inverse of NoiseFloorValidate: a floor of 0.4 on a channel whose 20 mA value is 20 shows
        /// as 2. Non-analogue channels show 0.01, and a 20 mA value of effectively zero shows 1
        /// instead of being divided by.
        /// </summary>
        private float CaptureFloorAsPercentage(RDCapture c)
        {
            if (!IsAnalogueChannel(c.chan))
                return 0.01f;
            else if ( Math.Abs(cfg.anaCfg.aip[ChannelIndexFromChannel(c.chan)].anaScale.ma20) <= 1.1920929e-07f )
                return 1.0f;
            else return c.floor / ( cfg.anaCfg.aip[ChannelIndexFromChannel(c.chan)].anaScale.ma20 * 0.01f);
        }


        private void floorTextBox_Validating(object sender, CancelEventArgs e)
        {
            NoiseFloorValidate(selectedCapture, sender, e);
        }

        private void pairFloorTextBox_Validating(object sender, CancelEventArgs e)
        {
            NoiseFloorValidate(pairCapture, sender, e);
        }


        /// <summary>
        /// Any number is accepted and stored as typed, in the channel units the label shows; text
        /// that doesn't parse keeps focus in the box.
        /// </summary>
        private void TriggerLevelValidate(RDTrigger t, object sender, CancelEventArgs e)
        {
            float f;
            if (!float.TryParse(((TextBox)sender).Text, out f))
            {
                SimpleMessageBox.Show("Trigger level must be specified as a numeric value.", null);
                e.Cancel = true;
            }
            else t.level = f;
        }

        private void PairStartTriggerLevelBox_Validating(object sender, CancelEventArgs e)
        {
            TriggerLevelValidate(pairCapture.start, sender, e);
        }

        private void PairEndTriggerLevelBox_Validating(object sender, CancelEventArgs e)
        {
            TriggerLevelValidate(pairCapture.end, sender, e);
        }

        private void StartTriggerLevelBox_Validating(object sender, CancelEventArgs e)
        {
            TriggerLevelValidate(selectedCapture.start, sender, e);
        }

        private void EndTriggerLevelBox_Validating(object sender, CancelEventArgs e)
        {
            TriggerLevelValidate(selectedCapture.end, sender, e);
        }
    }
}
