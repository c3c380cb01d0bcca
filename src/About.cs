/*
 * Fixed-size box with the program name, version and an OK button.
 */
using System.Windows.Forms;

namespace ServoConfig
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }
    }
}
