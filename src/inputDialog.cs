/*
 * Adds accessors to a designer-built prompt whose OK and Cancel buttons close it with that result;
 * callers set the title and masking, then read Input.
 */
using System.Windows.Forms;
namespace CryptIt
{
    public partial class inputDialog : Form
    {
        public inputDialog()
        {
            InitializeComponent();
        }

        public string WindowTitle { get { return Text; } set { Text = value; } }

        public bool UsePasswordMasking { get { return input_txt.UseSystemPasswordChar; } set { input_txt.UseSystemPasswordChar = value; } }

        public string Input { get { return input_txt.Text; } }
    }
}
