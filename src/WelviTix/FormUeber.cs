using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace WelviTix
{
    public partial class FormUeber : Form
    {
        public FormUeber()
        {
            InitializeComponent();
        }

        private void linkLabelHerstellerURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.allefen.example");
        }

        private void buttonSchliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linkLabelSupportmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The subject parameter in the URI pre-fills the subject line of the new mail.
            System.Diagnostics.Process.Start("mailto:support@allefen.example?subject=WelviTix");
        }

        private void FormUeber_Load(object sender, EventArgs e)
        {
            object[] attributes;

	        Assembly assembly = Assembly.GetExecutingAssembly();
	        attributes = assembly.GetCustomAttributes(false);
	        foreach (object attribute in attributes) 
            {
		        Type attributeType = attribute.GetType();
		
		        if (attributeType.Equals(typeof(AssemblyCopyrightAttribute))) 
                {
                    labelCopyright.Text = attribute.GetType().GetProperty("Copyright").GetValue(attribute, null).ToString();
                }
                else if (attributeType.Equals(typeof(AssemblyCompanyAttribute))) 
                {
			        labelHerstellerName.Text =  attribute.GetType().GetProperty("Company").GetValue(attribute, null).ToString();
		        }
		        else if (attributeType.Equals(typeof(AssemblyFileVersionAttribute))) 
                {
			        labelVersionNummer.Text = attribute.GetType().GetProperty("Version").GetValue(attribute, null).ToString();
		        }
	        }
        }

        private void FormUeber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                Close();
            }
        }
    }
}
