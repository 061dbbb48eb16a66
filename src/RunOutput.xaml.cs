/*
 * Displays the output text passed to the constructor in a read-only box, with the title and button
 * caption taken from MainWindow's strings, and the button closes the window.
 */
using System.Windows;


namespace Windows11Debloater
{
    /// <summary>
    /// Interaction logic for RunOutput.xaml
    /// </summary>
    public partial class RunOutput : Window
    {

        string srunoutputtitle = MainWindow.sadvancedrunoutputtitle;
        string sclosebtn = MainWindow.sadvancedclosebtn;

        public RunOutput(string output)
        {
            InitializeComponent();

            Title = srunoutputtitle;

            RunOutputBTNClose.Content = sclosebtn;

            RunOutputTBOutput.Text = output;
            RunOutputTBOutput.IsReadOnly = true;
        }

        private void RunOutputBTNClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
