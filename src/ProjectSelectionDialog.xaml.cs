/*
 * Modal chooser that records which of two project types the user clicked and closes by setting
 * DialogResult to true. Callers should read SelectedProjectType only after ShowDialog returns
 * true.
 */
using System.Windows;
namespace ReleaseBuilder
{
    public partial class ProjectSelectionDialog : Window
    {
        ProjectType m_eProjectType;
        public ProjectSelectionDialog()
        {
            InitializeComponent();
        }
        void OnGen5Test(object sender, RoutedEventArgs e)
        {
            m_eProjectType = ProjectType.Gen5TestTunnel;
            DialogResult = true;
        }

        void OnGen5MotorTunnel(object sender, RoutedEventArgs e)
        {
            m_eProjectType = ProjectType.Gen5MotorTunnel;
            DialogResult = true;
        }

        /// <summary>
        /// If the window closes without either button, this holds the enum's default value.
        /// </summary>
        public ProjectType SelectedProjectType
        {
            get { return m_eProjectType; }
        }
    }
}
