/*
 * Shows an about dialog whose two labels are filled, when it is built, from the assembly's product
 * attribute and its version number.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace UchPlanToXML {
    public partial class AboutBox1 : Form {
        public AboutBox1() {
            InitializeComponent();

            Assembly assembly = typeof(AboutBox1).Assembly;
            labelProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            labelVersion.Text = "Версия " + assembly.GetName().Version;
        }
    }
}
