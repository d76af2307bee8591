/*
 * A tree node that carries its own ComboBox, with constructors that only forward to TreeNode. Both
 * the getter and the setter force DropDownList style, so even a replacement box limits the user to
 * listed items.
 */
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace dPanel.UI
{
    public class DropDownTreeNode : TreeNode
    {
        /// <summary>
        /// Initialised here so the getter has a box to return before any setter call.
        /// </summary>
        private ComboBox m_ComboBox = new ComboBox();

        public DropDownTreeNode() { }
        public DropDownTreeNode(string text) : base(text) { }
        public DropDownTreeNode(string text, TreeNode[] children) : base(text, children) { }
        public DropDownTreeNode(SerializationInfo serializationInfo, StreamingContext context) : base(serializationInfo, context) { }
        public DropDownTreeNode(string text, int imageIndex, int selectedImageIndex) : base(text, imageIndex, selectedImageIndex) { }
        public DropDownTreeNode(string text, int imageIndex, int selectedImageIndex, TreeNode[] children)
            : base(text, imageIndex, selectedImageIndex, children) { }

        public ComboBox ComboBox
        {
            get
            {
                // Reapplied on every read, undoing any style change a caller made directly on the
                // box.
                m_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                return m_ComboBox;
            }
            set
            {
                m_ComboBox = value;
                // Styling the new value means passing null throws here.
                m_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }

    }           // end of class DropDownTreeNode
}               // end of namespace
