/*
 * Shows and edits the script text stored against one checkbox in the main window's shared
 * dictionary. The entry is chosen by comparing each checkbox caption with the name passed to the
 * constructor. Read and Edit switch the text box between read-only and editable, and Save writes
 * the box text back into that same dictionary.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Windows11Debloater
{
    /// <summary>
    /// Interaction logic for AdvancedReadEdit.xaml
    /// </summary>
    public partial class AdvancedReadEdit : Window
    {
        string sreadbtn = MainWindow.sreadezdbtn;
        string seditbtn = MainWindow.seditezdbtn;
        string ssavebtn = MainWindow.ssavebtn;
        string sreadmodemessage = MainWindow.sezdreadmodemessage;
        string seditmodemessage = MainWindow.sezdeditmodemessage;
        string sadvancedchangessavedmessage = MainWindow.sadvancedchangessavedmessage;
        string srereadedittitle = MainWindow.srereadedittitle;
        string functionNameReadEdit = "";

        CheckBox cbselected = new CheckBox();

        /// <summary>
        /// This field holds the same dictionary instance as MainWindow.AdvancedDictCSScript, so
        /// saved edits are visible there without copying.
        /// </summary>
        Dictionary<CheckBox, string> adcsscript = MainWindow.AdvancedDictCSScript;

        public AdvancedReadEdit(string fn)
        {
            InitializeComponent();
            functionNameReadEdit = fn;

            Title = srereadedittitle + " " + functionNameReadEdit;
            retb.IsReadOnly = true;

            lblreStatus.Text = sreadmodemessage;
            rereadbtn.Content = sreadbtn;
            reeditbtn.Content = seditbtn;
            resavebtn.Content = ssavebtn;

            OutputFunctionToTB();
        }

        public void OutputFunctionToTB()
        {
            foreach (KeyValuePair<CheckBox, string> nc in adcsscript)
            {
                // The text of every entry whose caption matches is appended, and cbselected ends
                // as the last match. With no match the box stays empty and cbselected keeps the
                // unattached checkbox from its field initializer.
                if(nc.Key.Content.ToString() == functionNameReadEdit)
                {
                    cbselected = nc.Key;
                    retb.Text += nc.Value;
                }
            }
        }

        public void ReadButton(object sender, RoutedEventArgs e)
        {
            retb.IsReadOnly = true;
            lblreStatus.Text = sreadmodemessage;
        }

        public void EditButton(object sender, RoutedEventArgs e)
        {
            retb.IsReadOnly = false;
            lblreStatus.Text = seditmodemessage;
        }

        public void SaveButton(object sender, RoutedEventArgs e)
        {
            // Assigning through the indexer replaces the value when the key is present and adds a
            // new entry when it is not.
            adcsscript[cbselected] = retb.Text;

            lblreStatus.Text = sadvancedchangessavedmessage + "!";
        }
    }
}
