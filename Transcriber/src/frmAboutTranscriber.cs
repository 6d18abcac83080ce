/*
 * Fills the about box from the running assembly: the product label from its product attribute, and
 * the version label from its assembly name's version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Transcriber
{
  public partial class frmAboutTranscriber : Form
  {
    public frmAboutTranscriber()
    {
      InitializeComponent();

      Assembly assembly = Assembly.GetExecutingAssembly();
      AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));

      this.lblProduct.Text = product.Product;
      this.lblVersion.Text = "Version " + assembly.GetName().Version;
    }
  }
}
