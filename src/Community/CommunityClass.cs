using System.Windows;

namespace EVDARIA.Meterbox.Community
{
    public class CommunityClass
    {
        /// <summary>
        /// Date and time as month, day, year, hours, minutes and seconds.
        /// </summary>
        public const string mdyearhms = "MM/dd/yyyy HH:mm:ss";

        public static Window getMainWindow()
        {
            return Application.Current.MainWindow;
        }

        public void getShowMssageBox(string caption, string message, Window owner)
        {
            MessageBox.Show(owner, message, caption);
        }
    }
}
