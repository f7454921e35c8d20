/*
 * Loads a project description into two observable lists that the window shows. Once loaded, the
 * window asks for a project type and closes if none is confirmed. Otherwise it reads the XML file
 * named after that type from the program's folder, turning each File element into a SourceFile and
 * each Option element into Options.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Xml;

namespace ReleaseBuilder
{
    /// <summary>
    /// Asks for a project type once loaded, then shows the files and options of that project's
    /// description, read from its XML file beside the program.
    /// </summary>
    public partial class MainWindow : Window
    {
        ObservableCollection<SourceFile> m_sourceFiles;
        ObservableCollection<Options> m_options;

        public MainWindow()
        {
            // Both lists exist before InitializeComponent runs, so anything built from the markup
            // that reads SourceFiles or ProjectOptions gets a list rather than null.
            m_sourceFiles = new ObservableCollection<SourceFile>();
            m_options = new ObservableCollection<Options>();
            InitializeComponent();
        }

        public ObservableCollection<SourceFile> SourceFiles { get { return m_sourceFiles; } }

        public ObservableCollection<Options> ProjectOptions { get { return m_options; } }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            var dialog = new ProjectSelectionDialog { Owner = this };
            // ShowDialog returns a nullable bool, and only true goes on, so cancelling or closing
            // the dialog also closes this window.
            if (dialog.ShowDialog() != true)
            {
                Close();
                return;
            }

            var document = new XmlDocument();
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dialog.SelectedProjectType + ".xml"));
            foreach (XmlNode node in document.SelectNodes("/Project/File"))
            {
                m_sourceFiles.Add(SourceFile.FromXml(node));
            }
            foreach (XmlNode node in document.SelectNodes("/Project/Option"))
            {
                m_options.Add(Options.FromXml(node));
            }
        }

        void OnSettings(object sender, RoutedEventArgs e)
        {
            new RegistrySettings { Owner = this }.ShowDialog();
        }
    }
}
