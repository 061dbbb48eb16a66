using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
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
        public static string sadvancedrunbtn = "Run";
        public static string smaintitle = "PowerShell tweaks";
        public static string sfunctiongroupheader = "Module file (.psm1) and function name";
        public static string sadvancedgroupheader = "Advanced tweaks";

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

            Title = smaintitle;
            functiongroup.Header = sfunctiongroupheader;
            advancedgroup.Header = sadvancedgroupheader;
            readeditbtn.Content = srereadedittitle;
            advancedreadeditbtn.Content = srereadedittitle;
            advancedseescriptbtn.Content = sadvancedseescriptbtn;
            advancedrunbtn.Content = sadvancedrunbtn;

            moduletb.Text = functionFileName;

            string explorerAdvanced = @"'HKCU:\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced'";
            AddAdvancedTweak("Show file name extensions", "Set-ItemProperty -Path " + explorerAdvanced + " -Name HideFileExt -Type DWord -Value 0 -PassThru");
            AddAdvancedTweak("Show hidden files", "Set-ItemProperty -Path " + explorerAdvanced + " -Name Hidden -Type DWord -Value 1 -PassThru");
            AddAdvancedTweak("Open File Explorer to This PC", "Set-ItemProperty -Path " + explorerAdvanced + " -Name LaunchTo -Type DWord -Value 1 -PassThru");
        }

        /// <summary>
        /// Shows a check box for the tweak and keeps its PowerShell text under that box.
        /// </summary>
        void AddAdvancedTweak(string name, string script)
        {
            CheckBox cb = new CheckBox();
            cb.Content = name;
            advancedpanel.Children.Add(cb);
            AdvancedDictCSScript.Add(cb, script);
        }

        /// <summary>
        /// The check boxes of the ticked tweaks, in the dictionary's order.
        /// </summary>
        List<CheckBox> TickedTweaks()
        {
            List<CheckBox> ticked = new List<CheckBox>();
            foreach (CheckBox cb in AdvancedDictCSScript.Keys)
            {
                if (cb.IsChecked == true)
                {
                    ticked.Add(cb);
                }
            }
            return ticked;
        }

        /// <summary>
        /// The PowerShell of the ticked tweaks, one after another; "" when none is ticked.
        /// </summary>
        string TickedScript()
        {
            List<string> scripts = new List<string>();
            foreach (CheckBox cb in TickedTweaks())
            {
                scripts.Add(AdvancedDictCSScript[cb]);
            }
            return string.Join(Environment.NewLine, scripts);
        }

        /// <summary>
        /// ReadEdit reads the module path from functionFileName when it is created, so the box is
        /// stored first.
        /// </summary>
        public void ReadEditButton(object sender, RoutedEventArgs e)
        {
            functionFileName = moduletb.Text;
            new ReadEdit(functiontb.Text).Show();
        }

        public void AdvancedReadEditButton(object sender, RoutedEventArgs e)
        {
            foreach (CheckBox cb in TickedTweaks())
            {
                new AdvancedReadEdit(cb.Content.ToString()).Show();
            }
        }

        public void AdvancedSeeScriptButton(object sender, RoutedEventArgs e)
        {
            new SeeScript(TickedScript()).Show();
        }

        /// <summary>
        /// Runs the ticked tweaks in Windows PowerShell and waits for it to end. The script is passed
        /// as Base64 of its UTF-16LE bytes, so quotes and new lines survive the command line.
        /// </summary>
        public void AdvancedRunButton(object sender, RoutedEventArgs e)
        {
            ProcessStartInfo psi = new ProcessStartInfo("powershell.exe");
            psi.ArgumentList.Add("-NoProfile");
            psi.ArgumentList.Add("-ExecutionPolicy");
            psi.ArgumentList.Add("Bypass");
            psi.ArgumentList.Add("-EncodedCommand");
            psi.ArgumentList.Add(Convert.ToBase64String(Encoding.Unicode.GetBytes(TickedScript())));
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;

            using (Process p = Process.Start(psi))
            {
                // Standard error is read alongside, so neither pipe can fill and stall the run.
                Task<string> error = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                new RunOutput(output + error.Result).Show();
            }
        }
    }
}
