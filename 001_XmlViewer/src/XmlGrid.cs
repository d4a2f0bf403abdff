using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using System.Xml;

namespace XmlViewer
{
    /// <summary>
    /// This class is a mangment of the xml viewer.
    /// </summary>
    public partial class XmlGrid : UserControl
    {
        #region class members

        /// <summary>
        /// Null after Clear, and null if loading in the constructor failed.
        /// </summary>
        private XmlGridDocument _xmlGridDocument;

        #endregion //class members

        #region class constructor

        /// <summary>
        /// Xml Grid control.
        /// </summary>
        [EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public XmlGrid(string FilePath)
        {            
            InitializeComponent();
            DisplayLocalFile(FilePath);
        }

        #endregion //class constructor

        #region class private methods

        /// <summary>
        /// Load failures are reported in a message box instead of escaping the constructor, which
        /// leaves the grid empty.
        /// </summary>
        private void DisplayLocalFile(string FilePath)
        {
            try
            {
                XmlGridDocument grDoucument = new XmlGridDocument(FilePath);
                if (grDoucument != null)
                {
                    this.XmlGridDocument = grDoucument;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("DisplayLocalFile: " + e.Message);
            }
        }

        /// <summary>
        /// Requires a loaded document, since XmlGridDocument is null after Clear or a failed load.
        /// </summary>
        public void BtnSave_Click()
        {
            XmlGridDocument grDoucument = this.XmlGridDocument;
            grDoucument.Save();
        }
        #endregion

        #region public methods

        /// <summary>
        /// Loads the specified file name.
        /// </summary>
        /// <param name="fileName"></param>
        [EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void LoadFromFile(string fileName)
        {
            // Bypasses the XmlGridDocument setter. Load exceptions reach the caller, and the grid
            // items are not expanded.
            XmlFileName.Text = fileName;
            _xmlGridDocument = new XmlGridDocument(fileName);
            Grid.SelectedObject = _xmlGridDocument.RootNode;
        }
        /// <summary>
        /// Clears this instance.
        /// </summary>
        [EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void Clear()
        {
            Grid.SelectedObject = null;
            _xmlGridDocument = null;
        }
        /// <summary>
        /// Gets the status bar.
        /// </summary>
        /// <value>The status bar.</value>
        public StatusStrip StatusBar
        {
            get { return this.fileNameStatusBar; }
        }

        /// <summary>
        /// Gets or sets the xml grid document.
        /// </summary>
        /// <value>The xml grid document.</value>
        [Browsable(false)]
        public XmlGridDocument XmlGridDocument
        {
            get
            {
                return _xmlGridDocument;
            }
            [EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
            set
            {
                this._xmlGridDocument = value;
                // Assigning null only shows a message and leaves the grid showing the old root.
                // Clear is the way to empty the view.
                if (this._xmlGridDocument != null)
                {
                    XmlFileName.Text = this._xmlGridDocument.FileName;
                    Grid.SelectedObject = this._xmlGridDocument.RootNode;
                    // Expanding after setting SelectedObject shows every nested node at once.
                    Grid.ExpandAllGridItems();
                }
                else
                {
                    MessageBox.Show("_xmlGridDocument is null");
                }
                
            }
        }
        /// <summary>
        /// Selects the specified child node for the selected parent node in the grid view.
        /// </summary>
        /// <param name="parent">The parent node.</param>
        /// <param name="child">The child node.</param>
        public void DefaultSelectedChildItem(int parent, int child)
        {
            // Both indices are relative to the parent of the current selection. (0, 2) selects the
            // third child of the first item at the selection's level. A selected item with a
            // parent is required.
            GridItem item = Grid.SelectedGridItem;
            GridItem parentItem = item.Parent;
            parentItem.GridItems[parent].GridItems[child].Select();
            Grid.Focus();            
        }
        /// <summary>
        /// Resizes the Description panel based on the selected xsd annotation.
        /// </summary>
        /// <param name="descriptionHeight">Height of the description.</param>
        public void ResizeDescriptionArea(int descriptionHeight)
        {
            Grid.DescriptionAreaHeight = descriptionHeight;
        }

        private void fileNameStatusBar_MouseHover(object sender, EventArgs e)
        {
            // XmlFileName springs to fit the status bar and may be cut off, so the full path goes
            // in the tooltip.
            this.toolTipFileName.SetToolTip(this.fileNameStatusBar, XmlFileName.Text);
        }
        #endregion //public methods
    }
}
