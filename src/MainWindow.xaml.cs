using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Windows11Debloater
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public static string sreadezdbtn = "Read";
        public static string seditezdbtn = "Edit";
        public static string ssavebtn = "Save";
        public static string sezdreadmodemessage = "Read mode: the text cannot be changed.";
        public static string sezdeditmodemessage = "Edit mode: change the text, then save.";
        public static string srereadedittitle = "Read/Edit";
        public static string srechangessavedmessage = "Changes saved to";
        public static string srefilenotexist = " does not exist.";
        public static string srefunctionnotfound = "The function was not found in the module file.";
        public static string sadvancedchangessavedmessage = "Changes saved";
        public static string sadvancedrunoutputtitle = "Run output";
        public static string sadvancedclosebtn = "Close";
        public static string sadvancedseescriptbtn = "See script";
        public static string sadvancedchosenothingmessage = "Nothing chosen: tick at least one tweak.";

        /// <summary>
        /// The PowerShell module file that ReadEdit reads and rewrites, relative to the working folder.
        /// </summary>
        public static string functionFileName = "Tweaks.psm1";

        /// <summary>
        /// Each advanced tweak's check box and its PowerShell text.
        /// </summary>
        public static Dictionary<CheckBox, string> AdvancedDictCSScript = new Dictionary<CheckBox, string>();

        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
