/*
 * Starts the search application: it names the product, builds the settings and language folder
 * paths under local application data, loads configuration, creates the search config folder if
 * missing and loads language strings, then returns early if Root.IsApplicationStarted reports
 * true, otherwise runs a new MainForm. SetLanguages reads the static MainForm field, so that field
 * must be set first. GetUrlResponse fetches a URL's text body.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DE.Oneshell;
using System.Collections.Generic;
using System.Net;
using System.Text;
namespace InsideSearch
{
    internal sealed class Program
    {
        public static MainForm MainForm;
        [STAThread]
        static void Main(string[] args)
        {
            // Set first, because both directory paths below are built from ProductName.
            Root.ProductName = "InsideSearch";
            Root.SettingsDirectory = new DirectoryInfo
                (Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
                + Path.DirectorySeparatorChar + "Oneshell"
                + Path.DirectorySeparatorChar + Root.ProductName);
            Root.LanguageDirectory = new DirectoryInfo
                (Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
                + Path.DirectorySeparatorChar + "Oneshell"
                + Path.DirectorySeparatorChar + Root.ProductName);
            
            Config.Load();
            if (!Directory.Exists(Config.SearchConfigDirectory))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(Config.SearchConfigDirectory);
            }
            
            
            Lng.Load();
            
            // This check comes after config and language loading, so those still run when the
            // method returns here.
            if (Root.IsApplicationStarted("InsideSearch"))
            {
                return ;
            }


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
         public static void SetLanguages()
        {

            Dictionary<string, string> lngs = Lng.GetLanguages();
            foreach (string lng in lngs.Keys)
            {
                // Invoke runs the delegate on the form's UI thread and waits for it, passing each
                // language key with its value.
                MainForm.Invoke(MainForm.myDelegateAddLanguage, new object[] { lng, lngs[lng] });
            }
        }
        public static string GetUrlResponse(string url)
        {

            WebRequest loReq = WebRequest.Create(url);
            StringBuilder lsbResult = new StringBuilder();
            // Disposing the reader and the response frees the connection, also when reading throws;
            // without that a later request waits for one.
            using (WebResponse loResp = loReq.GetResponse())
            using (StreamReader loSR = new
                  StreamReader(loResp.GetResponseStream(), Encoding.UTF8))
            {
                string lsLine;
                // ReadLine gives null only at the end of the answer; Peek gives -1 as soon as the
                // part that has arrived so far is read.
                while (null != (lsLine = loSR.ReadLine()))
                {
                    lsbResult.Append(lsLine);
                    // Every line gets CRLF, so the text "a\nb" comes back as "a\r\nb\r\n".
                    lsbResult.Append("\r\n");
                }
            }

            return lsbResult.ToString();
        }
}
}
