/*
 * Fills an about dialog from attributes of the running assembly: the product name goes into the
 * title and a label, the version into a second label, the description into a text box.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace RBAC_Manager
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            // GetCustomAttribute returns null when the attribute is absent, so the assembly must
            // declare a product and a description.
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;

            this.Text = "About " + product;
            labelProductName.Text = product;
            labelVersion.Text = "Version " + assembly.GetName().Version.ToString();
            textBoxDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute))).Description;
        }
    }
}
