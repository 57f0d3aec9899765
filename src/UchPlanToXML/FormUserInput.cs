/*
 * Modal pick-one-value dialog; callers fill and read its public combo box.
 */
using System.Windows.Forms;

namespace UchPlanToXML {
    public partial class FormUserInput : Form {
        public FormUserInput() {
            InitializeComponent();
        }
    }
}
