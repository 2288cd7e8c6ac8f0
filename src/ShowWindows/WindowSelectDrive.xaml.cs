/*
 * Dialog that lists the given paths, each shown with its root, and preselects the first one. OK
 * stores the chosen path in SelectedDrivePath and sets DialogResult to true, while Cancel sets it
 * to false. Callers read the property after ShowDialog returns true.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using EVDARIA.Meterbox.LanguageLibs;

namespace EVDARIA.Meterbox.ShowWindows
{
    /// <summary>
    /// Interaction logic for WindowSelectDrive.xaml
    /// </summary>
    public partial class WindowSelectDrive : Window
    {
        private void changeLang()
        {
            lbl_head.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_select_drives);
        }
        /// <summary>
        /// Stays null unless OK closes the dialog with an item selected.
        /// </summary>
        public string SelectedDrivePath { get; private set; }

        public WindowSelectDrive(List<string> drivePaths)
        {
            InitializeComponent();
            this.changeLang();

            // Tạo một danh sách hiển thị theo định dạng "C:\ - C:\Folder"
            List<DriveInfo> displayItems = new List<DriveInfo>();
            foreach (string path in drivePaths)
            {
                // Lấy gốc của ổ đĩa (ví dụ: E:\)
                string root = System.IO.Path.GetPathRoot(path);
                // For example, "E:\Data" is listed as "E:\ - E:\Data".
                displayItems.Add(new DriveInfo
                {
                    DrivePath = path,
                    DisplayName = root + " - " + path
                });
            }

            listBox_Drives.ItemsSource = displayItems;
            // An empty list leaves nothing selected, so OK shows the warning instead of closing.
            if (displayItems.Count > 0)
                listBox_Drives.SelectedIndex = 0;
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            if (listBox_Drives.SelectedItem != null)
            {
                SelectedDrivePath = ((DriveInfo)listBox_Drives.SelectedItem).DrivePath;
                DialogResult = true;
                Close();
            }
            else
            {
                MessageBox.Show("Please select a drive!", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        // Đặt lớp này để được truy cập từ class khác
        public class DriveInfo
        {
            /// <summary>
            /// DrivePath is the value handed back on OK, and DisplayName holds the root-plus-path
            /// text.
            /// </summary>
            public string DrivePath { get; set; }
            public string DisplayName { get; set; }
        }
    }
}
