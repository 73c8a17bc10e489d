using System.Windows.Forms;

namespace OpenPianoSchematico.Gui
{
    /// <summary>
    /// Asks for the text that the selected elements are labelled with.
    /// </summary>
    public partial class FrmText : Form
    {
        public FrmText()
        {
            InitializeComponent();
        }

        public string ElementText
        {
            get { return this.tb_text.Text; }
        }
    }
}
