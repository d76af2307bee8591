using System;
using System.Windows.Forms;

namespace dPanel.UI
{
    /// <summary>
    /// Clicking a DropDownTreeNode shows its ComboBox over the node. When the list closes, the
    /// ComboBox text is copied into the node text and NotifySelectedEvent fires.
    /// </summary>
    public class DropDownTreeView : TreeView
    {
        public delegate void SelectedValueChangedDelegate(object sender, EventArgs e);

        public SelectedValueChangedDelegate NotifySelectedEvent { get; set; }

        private DropDownTreeNode m_CurrentNode = null;

        public DropDownTreeView()
        {
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("DropDownTreeView.OnNodeMouseClick");

            DropDownTreeNode node = e.Node as DropDownTreeNode;
            if (node != null)
            {
                System.Diagnostics.Debug.WriteLine("DropDownTreeView.OnNodeMouseClick TreeNode");

                // Only clicks inside the node's text bounds open the list. For DropDownTreeNodes
                // the base handler is never called, so NodeMouseClick is not raised for them.
                if (!e.Node.Bounds.Contains(e.Location))
                    return;

                System.Diagnostics.Debug.WriteLine("DropDownTreeView.OnNodeMouseClick TreeNode ShowDropDownList");

                ShowDropDownList(node, true);
            }
            else
            {
                base.OnNodeMouseClick(e);
            }
        }

        /// <summary>
        /// The drop down tree node was clicked on or otherwise, show its combo box
        /// </summary>
        /// <param name="node">Clicked on node which has a combox box as a child</param>
        public void ShowDropDownList(DropDownTreeNode node, bool mouseEvent = false)
        {
            // The node is remembered so HideComboBox can copy its text back, detach the handlers
            // and remove the control.
            m_CurrentNode = node;

            // Add the combox box so it can receive click and other events
            this.Controls.Add(m_CurrentNode.ComboBox);

            // Show a combox box on the tree
            m_CurrentNode.ComboBox.SetBounds(m_CurrentNode.Bounds.X - 1, m_CurrentNode.Bounds.Y - 2, m_CurrentNode.Bounds.Width + 25, m_CurrentNode.Bounds.Height);

            // Handlers are attached on every show and detached in HideComboBox. Both steps must
            // stay paired, or one close would run the callbacks more than once.
            m_CurrentNode.ComboBox.SelectedValueChanged += new EventHandler(ComboBox_SelectedValueChanged);
            m_CurrentNode.ComboBox.DropDownClosed += new EventHandler(ComboBox_DropDownClosed);

            m_CurrentNode.ComboBox.Show();
            m_CurrentNode.ComboBox.DroppedDown = true;

            // Only the non-mouse path moves focus to the ComboBox.
            if (!mouseEvent)
                m_CurrentNode.ComboBox.Focus();
        }

        void ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("ComboBox_SelectedValueChanged");

        }

        /// <summary>
        /// Callback to close the drop down list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // Hiding runs before the notification, so the node Text already holds the chosen value
            // when subscribers read it.
            System.Diagnostics.Debug.WriteLine("ComboBox_DropDownClosed");

            // Hide combox box
            HideComboBox();

            // Notify the tree view has selected a value
            if (NotifySelectedEvent != null)
                NotifySelectedEvent(sender, e);

            // Might not a good idea to need focus
            this.Focus();
        }

        /// <summary>
        /// The ComboBox is positioned in control coordinates and would not scroll with the nodes,
        /// so it is closed and its text committed first.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Hide combox box
            HideComboBox();
            base.OnMouseWheel(e);
        }

        private void HideComboBox()
        {
            // m_CurrentNode is null whenever no ComboBox is showing, so repeated calls do nothing.
            if (m_CurrentNode == null)
                return;

            // Removing with a new delegate works because delegate equality compares target and
            // method.
            m_CurrentNode.ComboBox.SelectedValueChanged -= new EventHandler(ComboBox_SelectedValueChanged);
            m_CurrentNode.ComboBox.DropDownClosed -= new EventHandler(ComboBox_DropDownClosed);

            // Update selected value to the tree node
            m_CurrentNode.Text = m_CurrentNode.ComboBox.Text;

            m_CurrentNode.ComboBox.Hide();
            m_CurrentNode.ComboBox.DroppedDown = false;

            // Remove ComboBox from control collection
            this.Controls.Remove(m_CurrentNode.ComboBox);

            // Clearing this marks that no ComboBox is shown.
            m_CurrentNode = null;
        }
    }
}
