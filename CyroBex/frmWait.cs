/*
 * Borderless form with a single label; construction only runs designer setup.
 */
using System.Windows.Forms;

namespace CyroBex
{
    public partial class frmWait : Form
    {
        public frmWait()
        {
            InitializeComponent();
        }
    }
}
