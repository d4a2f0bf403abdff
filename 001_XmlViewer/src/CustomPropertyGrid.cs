using System;
using System.Windows.Forms;

namespace XmlViewer
{
    /// <summary>
    /// A property grid whose description pane can be sized.
    /// </summary>
    public class CustomPropertyGrid : PropertyGrid
    {
        /// <summary>
        /// The description pane: the child docked at the bottom (other than a splitter), or the
        /// child of type DocComment where the grid lays its children out itself.
        /// </summary>
        private Control DescriptionArea
        {
            get
            {
                foreach (Control child in Controls)
                {
                    if ((child.Dock == DockStyle.Bottom && !(child is Splitter)) || child.GetType().Name == "DocComment")
                    {
                        return child;
                    }
                }
                return null;
            }
        }

        public int DescriptionAreaHeight
        {
            get { return DescriptionArea == null ? 0 : DescriptionArea.Height; }
            set
            {
                if (DescriptionArea != null)
                {
                    DescriptionArea.Height = value;
                    PerformLayout();
                }
            }
        }

        /// <summary>
        /// The number of text lines the pane holds; setting it shrinks a taller pane to that many
        /// lines and leaves a smaller one as it is.
        /// </summary>
        public int DescriptionAreaLineCount
        {
            get { return DescriptionAreaHeight / Font.Height; }
            set { DescriptionAreaHeight = Math.Min(DescriptionAreaHeight, value * Font.Height); }
        }
    }
}
