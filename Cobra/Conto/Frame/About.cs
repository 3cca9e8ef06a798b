namespace Cobra.Conto.Frame
{
    using System.Reflection;
    using System.Windows.Forms;
    using Cobra.Base;

    /// <summary>The About screen of the program (its AboutInfo).</summary>
    public class About : AboutBase
    {
        public About()
        {
            Text = "Névjegy";
        }
    }

    /// <summary>The About screen of the Conto system: the program and the version of the Cobra framework.</summary>
    public class ContoAbout : AboutBase
    {
        public ContoAbout()
        {
            Text = "A Cobra Conto rendszer névjegye";
            Label frameworkLabel = new Label();
            frameworkLabel.Dock = DockStyle.Bottom;
            frameworkLabel.Height = 30;
            frameworkLabel.Padding = new Padding(12, 0, 12, 0);
            frameworkLabel.Text = "Cobra keretrendszer: " + typeof(ContoAbout).Assembly.GetName().Version;
            VersionPanel.Controls.Add(frameworkLabel);
        }
    }
}
