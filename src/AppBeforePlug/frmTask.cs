/*
 * A Windows Forms window whose constructor only calls InitializeComponent.
 */
using System.Windows.Forms;

namespace AppBeforePlug
{
    public partial class frmTask : Form
    {
        public frmTask()
        {
            InitializeComponent();
        }
    }
}
