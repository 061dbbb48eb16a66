/*
 * Shows the script text passed to the constructor in a read-only box, with the title and button
 * caption taken from MainWindow's strings, and the button closes the window.
 */
using System.Windows;

namespace Windows11Debloater
{
    /// <summary>
    /// Interaction logic for SeeScript.xaml
    /// </summary>
    public partial class SeeScript : Window
    {
        string sseescripttitle = MainWindow.sadvancedseescriptbtn;
        string schosennothingmessage = MainWindow.sadvancedchosenothingmessage;
        string sclosebtn = MainWindow.sadvancedclosebtn;

        public SeeScript(string functionHolder)
        {
            InitializeComponent();

            Title = sseescripttitle;

            SeeScriptBTNClose.Content = sclosebtn;

            // Empty and null input both show the nothing-chosen message, so a missing script is
            // reported rather than shown as an empty box.
            if (functionHolder == "" || functionHolder is null)
            {
                SeeScriptTBOutput.Text = schosennothingmessage;
            }
            else
            {
                SeeScriptTBOutput.Text = functionHolder;
            }
            SeeScriptTBOutput.IsReadOnly = true;
        }

        private void SeeScriptBTNClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
