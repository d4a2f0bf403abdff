/*
 * Tests the XmlGrid viewer on a small schema and a matching document that are written to a fresh
 * temporary folder for each use. The tests check that the grid shows the document, that edits made
 * through property descriptors are saved, and that the schema supplies choice lists, read-only
 * rows and descriptions. Other tests build a node from a schema element through reflection, check
 * how the schema beside the file is found and enforced, and check the public load, clear, select
 * and resize calls.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using XmlViewer;
using Xunit;

namespace Pelrevan.Tests
{
    public class XmlGridTests
    {
        /// <summary>
        /// Speed is capped at 10, Mode is limited to two values and Model is fixed; the
        /// documentation and appinfo annotations feed the descriptions that are tested later.
        /// </summary>
        const string Xsd = @"<?xml version='1.0'?>
<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>
  <xs:element name='Settings' type='SettingsType' />
  <xs:complexType name='SettingsType'><xs:sequence>
    <xs:element name='Motion' type='MotionType'>
      <xs:annotation><xs:documentation><b>Axis</b> motion</xs:documentation></xs:annotation>
    </xs:element>
    <xs:element name='Enabled' type='xs:boolean' />
    <xs:element name='Model' type='xs:string' fixed='M1' />
  </xs:sequence></xs:complexType>
  <xs:complexType name='MotionType'>
    <xs:annotation><xs:appinfo><name>id</name></xs:appinfo></xs:annotation>
    <xs:sequence>
    <xs:element name='Speed'>
      <xs:annotation><xs:documentation>Speed in mm/s.</xs:documentation></xs:annotation>
      <xs:simpleType><xs:restriction base='xs:int'><xs:maxInclusive value='10' /></xs:restriction></xs:simpleType>
    </xs:element>
    <xs:element name='Mode'><xs:simpleType><xs:restriction base='xs:string'>
      <xs:enumeration value='Slow' /><xs:enumeration value='Fast' />
    </xs:restriction></xs:simpleType></xs:element>
  </xs:sequence></xs:complexType>
</xs:schema>";

        /// <summary>
        /// {0} is filled by string.Format with the schema location; the document holds no other
        /// braces, so formatting leaves the rest as it is.
        /// </summary>
        const string Xml = @"<?xml version='1.0'?>
<Settings xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xsi:noNamespaceSchemaLocation='{0}'>
  <Motion><Speed>5</Speed><Mode>Slow</Mode></Motion><Enabled>false</Enabled><Model>M1</Model>
</Settings>";

        /// <summary>
        /// Each call makes a new random folder, so repeated calls never collide; the schema file is
        /// always named settings.xsd, so any other reference misses it.
        /// </summary>
        static string WriteFiles(string xsdReference = "settings.xsd")
        {
            string folder = Path.Combine(Path.GetTempPath(), "xmlgrid-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "settings.xsd"), Xsd);
            string path = Path.Combine(folder, "settings.xml");
            File.WriteAllText(path, string.Format(Xml, xsdReference));
            return path;
        }

        /// <summary>
        /// Every name before the last is read as a child node through its descriptor, so
        /// "Motion/Speed" reads Motion from the root and then returns the descriptor of Speed.
        /// </summary>
        static PropertyDescriptor Property(XmlGridNode node, string path)
        {
            string[] names = path.Split('/');
            for (int i = 0; i < names.Length - 1; i++)
                node = (XmlGridNode)TypeDescriptor.GetProperties(node)[names[i]].GetValue(node);
            return TypeDescriptor.GetProperties(node)[names[names.Length - 1]];
        }

        [Fact]
        public void ShowsTheDocumentExpandedWithItsPathInTheStatusBar()
        {
            Ui.Run(() =>
            {
                string path = WriteFiles();
                XmlGrid grid = new XmlGrid(path);
                using (Form form = new Form())
                {
                    form.Controls.Add(grid);
                    form.Show();
                    PropertyGrid propertyGrid = grid.Controls.OfType<PropertyGrid>().Single();
                    Assert.Equal(grid.XmlGridDocument.RootNode, propertyGrid.SelectedObject);
                    // The selected row's parent holds the top-level rows; Motion has to be
                    // expanded as soon as the form is shown.
                    GridItem motion = propertyGrid.SelectedGridItem.Parent.GridItems["Motion"];
                    Assert.True(motion.Expanded);
                    Assert.Equal("5", motion.GridItems["Speed"].Value);
                    // A complex node converts to its schema type name in parentheses.
                    Assert.Equal("(MotionType)", motion.PropertyDescriptor.Converter.ConvertToString(motion.Value));
                    Assert.Equal(path, grid.StatusBar.Items[0].Text);
                }
            });
        }

        [Fact]
        public void EditsAreValidatedAgainstTheSchemaAndSaved()
        {
            Ui.Run(() =>
            {
                string path = WriteFiles();
                XmlGrid grid = new XmlGrid(path);
                XmlGridNode root = grid.XmlGridDocument.RootNode;
                // 7 is within the cap of 10, so validation accepts the edit.
                Property(root, "Motion/Speed").SetValue(root, "7");
                PropertyDescriptor enabled = Property(root, "Enabled");
                // xs:boolean maps to a bool property, so the value is set as a bool and saved as
                // "true".
                Assert.Equal(typeof(bool), enabled.PropertyType);
                enabled.SetValue(root, true);
                grid.BtnSave_Click();

                XmlDocument saved = new XmlDocument();
                saved.Load(path);
                Assert.Equal("7", saved.SelectSingleNode("/Settings/Motion/Speed").InnerText);
                Assert.Equal("true", saved.SelectSingleNode("/Settings/Enabled").InnerText);
            });
        }

        [Fact]
        public void TheSchemaGivesChoicesReadOnlyRowsAndDescriptions()
        {
            Ui.Run(() =>
            {
                XmlGridNode root = new XmlGridDocument(WriteFiles()).RootNode;
                PropertyDescriptor mode = Property(root, "Motion/Mode");
                // An enumeration gives an exclusive list of values in schema order.
                Assert.True(mode.Converter.GetStandardValuesExclusive());
                Assert.Equal(new[] { "Slow", "Fast" }, mode.Converter.GetStandardValues().Cast<string>());
                // The fixed value makes Model read-only, while Speed stays editable.
                Assert.True(Property(root, "Model").IsReadOnly);
                Assert.False(Property(root, "Motion/Speed").IsReadOnly);

                // The description starts with the element name, followed by its documentation
                // text.
                string speed = Property(root, "Motion/Speed").Description;
                Assert.StartsWith("Speed", speed);
                Assert.Contains("Speed in mm/s.", speed);
                // A complex element's description includes its type name in parentheses and its
                // documentation text.
                string motion = TypeDescriptor.GetProperties(root)["Motion"].Description;
                Assert.Contains("(MotionType)", motion);
                Assert.Contains("Axis", motion);
            });
        }

        [Fact]
        public void ANodeIsBuiltFromItsSchemaWithOneChoiceAndNoNestedGroups()
        {
            // The schema covers a choice, an optional nested sequence, an any wildcard and a
            // required attribute, to show which of them BuildNode fills in.
            const string schema = @"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>
  <xs:element name='Root'><xs:complexType>
    <xs:sequence>
      <xs:element name='Name' type='xs:string' />
      <xs:element name='Pick'><xs:complexType><xs:choice>
        <xs:element name='A' type='xs:string' /><xs:element name='B' type='xs:string' />
      </xs:choice></xs:complexType></xs:element>
      <xs:sequence minOccurs='0'><xs:element name='Extra' type='xs:string' /></xs:sequence>
      <xs:any namespace='##other' minOccurs='0' processContents='skip' />
    </xs:sequence>
    <xs:attribute name='Since' use='required'><xs:simpleType><xs:restriction base='xs:date'>
      <xs:minExclusive value='2000-01-01' /></xs:restriction></xs:simpleType></xs:attribute>
  </xs:complexType></xs:element>
</xs:schema>";
            System.Xml.Schema.XmlSchemaSet set = new System.Xml.Schema.XmlSchemaSet();
            set.Add(null, XmlReader.Create(new StringReader(schema)));
            set.Compile();
            XmlDocument doc = new XmlDocument();
            object[] args = { doc, doc, set.GlobalElements.Values.Cast<System.Xml.Schema.XmlSchemaElement>().Single() };
            // BuildNode is a static method found by its type name through reflection and invoked
            // with no target.
            XmlNode node = (XmlNode)typeof(XmlGrid).Assembly.GetType("XmlViewer.XmlFromXsdBuilder").GetMethod("BuildNode").Invoke(null, args);
            // The required attribute appears empty, the choice keeps only its first option A, and
            // the optional sequence and the wildcard are left out.
            Assert.Equal("<Root Since=\"\"><Name /><Pick><A /></Pick></Root>", node.OuterXml);
        }

        [Fact]
        public void TheSchemaIsFoundBesideTheFileAndMustAcceptIt()
        {
            Ui.Run(() =>
            {
                string path = WriteFiles();
                // 50 breaks the cap of 10, so loading must throw a validation exception.
                File.WriteAllText(path, File.ReadAllText(path).Replace("<Speed>5", "<Speed>50"));
                Assert.Throws<System.Xml.Schema.XmlSchemaValidationException>(() => new XmlGridDocument(path));
                // When the referenced schema file does not exist beside the document, loading
                // throws FileNotFoundException.
                Assert.Throws<FileNotFoundException>(() => new XmlGridDocument(WriteFiles("missing.xsd")));
            });
        }

        [Fact]
        public void PublicCallsLoadClearSelectAndResize()
        {
            Ui.Run(() =>
            {
                string first = WriteFiles();
                string second = WriteFiles();
                XmlGrid grid = new XmlGrid(first);
                using (Form form = new Form())
                {
                    form.Controls.Add(grid);
                    form.Show();
                    PropertyGrid propertyGrid = grid.Controls.OfType<PropertyGrid>().Single();
                    // Loading another file replaces both the document and the path in the status
                    // bar.
                    grid.LoadFromFile(second);
                    Assert.Equal(second, grid.XmlGridDocument.FileName);
                    Assert.Equal(second, grid.StatusBar.Items[0].Text);

                    grid.XmlGridDocument = new XmlGridDocument(first);
                    GridItem[] top = propertyGrid.SelectedGridItem.Parent.GridItems.Cast<GridItem>().ToArray();
                    // Enabled is selected first, so the next call has to move the selection in
                    // order to pass.
                    propertyGrid.SelectedGridItem = top.First(i => i.Label == "Enabled");
                    int motion = System.Array.FindIndex(top, i => i.Label == "Motion");
                    // The arguments are the index of a top-level row and the index of a child
                    // inside it; here they pick Motion's second child.
                    grid.DefaultSelectedChildItem(motion, 1);
                    Assert.Equal(top[motion].GridItems[1].Label, propertyGrid.SelectedGridItem.Label);

                    grid.ResizeDescriptionArea(80);
                    // The cast also checks that the grid inside is a CustomPropertyGrid.
                    Assert.Equal(80, ((CustomPropertyGrid)propertyGrid).DescriptionAreaHeight);

                    // Clear drops the document and empties the grid's selection.
                    grid.Clear();
                    Assert.Null(grid.XmlGridDocument);
                    Assert.Null(propertyGrid.SelectedObject);
                }
            });
        }
    }
}
