/*
 * Holds a text and a version string, passed in that order to the constructor and still settable
 * afterwards.
 */
namespace CalneLia.CloudConnector.Model
{
    public class PrivateApplicationCgu
    {
        public PrivateApplicationCgu(string textCgu, string versionCgu)
        {
            this.Text = textCgu;
            this.Version = versionCgu;
        }

        public string Text { get; set; }

        public string Version { get; set; }
    }
}
