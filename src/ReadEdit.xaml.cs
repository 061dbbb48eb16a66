/*
 * Loads one named function from the module file named by MainWindow.functionFileName and shows it
 * in a text box that switches between read-only and editable modes. loadFunctionScript cuts the
 * file into the text before the function, the function itself and the text after it, and keeps the
 * outer parts in fields. SaveButton joins those stored parts around the edited box text and
 * overwrites the module file. A save therefore writes back the loaded file with only the function
 * section replaced.
 */
using System.IO;
using System.Windows;

namespace Windows11Debloater
{
    /// <summary>
    /// Interaction logic for ReadEdit.xaml
    /// </summary>
    public partial class ReadEdit : Window
    {

        string sreadbtn = MainWindow.sreadezdbtn;
        string seditbtn = MainWindow.seditezdbtn;
        string ssavebtn = MainWindow.ssavebtn;
        string sreadmodemessage = MainWindow.sezdreadmodemessage;
        string seditmodemessage = MainWindow.sezdeditmodemessage;
        string srereadedittitle = MainWindow.srereadedittitle;
        string srechangessavedmessage = MainWindow.srechangessavedmessage;
        string srefilenotexist = MainWindow.srefilenotexist;
        string srefunctionnotfound = MainWindow.srefunctionnotfound;

        string moduleFileName = MainWindow.functionFileName;
        string functionNameReadEdit = "";
        string topSophiaModule = "";
        string bottomSophiaModule = "";
        /// <summary>
        /// This stays empty until a function is cut out, and SaveButton treats it as the sign that
        /// the top and bottom parts were captured.
        /// </summary>
        string functionHolder = "";


        public ReadEdit(string fn)
        {
            InitializeComponent();
            functionNameReadEdit = fn;

            Title = srereadedittitle + " " + functionNameReadEdit;
            retb.IsReadOnly = true;

            lblreStatus.Text = sreadmodemessage;
            rereadbtn.Content = sreadbtn;
            reeditbtn.Content = seditbtn;
            resavebtn.Content = ssavebtn;

            loadFunctionScript();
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
            // Without this guard, a failed load would write the box text, possibly the not-found
            // message, between empty or partial surrounding parts and replace the file's contents.
            if (functionHolder == "")
            {
                lblreStatus.Text = srefunctionnotfound;
                return;
            }

            string sophiascript = topSophiaModule + retb.Text + bottomSophiaModule;
            File.WriteAllText(moduleFileName, sophiascript);
            lblreStatus.Text = srechangessavedmessage+" "+moduleFileName+"!";
        }

        /// <summary>
        /// Splits the module into three parts: text before the last "#" that precedes the name,
        /// then the function body up to the last "}" before the next "Function" (or the last "}" of
        /// the file for the final function), then the rest after that brace.
        /// </summary>
        public void loadFunctionScript()
        {
            if (CheckFileExists(moduleFileName))
            {
                string sophiascript = File.ReadAllText(moduleFileName);

                // Any exception from the index arithmetic is swallowed, leaving the fields as far
                // as they were assigned. The check below then shows the not-found message if no
                // function text was captured.
                try
                {     
                    // The search for "Function" starts one past the first occurrence of the name,
                    // so it finds the keyword that begins a later function rather than the current
                    // one.
                    int nextFunction = sophiascript.IndexOf("Function", sophiascript.IndexOf(functionNameReadEdit) + 1);
                    // With no later function, searching backward from the last character makes the
                    // brace found below the final "}" in the file.
                    if (nextFunction < 0) nextFunction = sophiascript.Length - 1;
                    topSophiaModule = sophiascript.Substring(0, sophiascript.LastIndexOf("#", sophiascript.IndexOf(functionNameReadEdit)));
                    // The length is brace minus (hash minus 1), which keeps the brace. With "#" at
                    // 10 and "}" at 50, the slice covers indexes 10 through 50, which is 41
                    // characters.
                    functionHolder = sophiascript.Substring(sophiascript.LastIndexOf("#", sophiascript.IndexOf(functionNameReadEdit)), sophiascript.LastIndexOf("}", nextFunction)-(sophiascript.LastIndexOf("#",sophiascript.IndexOf(functionNameReadEdit))-1));
                    bottomSophiaModule = sophiascript.Substring(sophiascript.LastIndexOf("}", nextFunction));
                    // The bottom part starts at that same brace, so dropping its first character
                    // makes top plus function plus bottom equal the original file.
                    bottomSophiaModule = bottomSophiaModule.Substring(1);
                }
                catch
                {
                }

                if (functionHolder == "")
                {
                    retb.Text = srefunctionnotfound;
                }
                else
                {
                    retb.Text = functionHolder;
                }
            }
            else
            {
                // The file name and the not-exist text are joined with no separator added here.
                MessageBox.Show(moduleFileName + srefilenotexist);
            }
        }

        public bool CheckFileExists(string strFileName)
        {
            bool result;
            if (File.Exists(strFileName))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
    }
}
