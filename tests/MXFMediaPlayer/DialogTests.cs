/*
 * Checks that the About box shows the version of the program that runs, and that CancelDialog
 * centres on the point it is given and raises Canceled once when its Cancel button is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using global::MXFMediaPlayer;
using Xunit;

namespace Tests.MXFMediaPlayer
{
    public class DialogTests
    {
        [Fact]
        public void AboutBoxShowsTheProgramVersion()
        {
            // The version comes from the program that runs, so the program is run first in a domain of its own.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // The domain's base folder is the test folder, so MXFMediaPlayer.exe and its
            // references load from there.
            AppDomain domain = AppDomain.CreateDomain("program", null, folder, null, false);
            // With no arguments, Main prints its usage and returns 2 without showing any dialog,
            // so this call only loads and runs the program.
            domain.ExecuteAssembly(System.IO.Path.Combine(folder, "MXFMediaPlayer.exe"));
            // ReadAboutBox runs inside the other domain and passes the two label texts back as one
            // string through the domain's data.
            domain.DoCallBack(ReadAboutBox);
            Assert.Equal("Version: 1.4.1|Clip export", domain.GetData("about"));
            AppDomain.Unload(domain);
        }

        static void ReadAboutBox()
        {
            AboutBox about = new AboutBox();
            AppDomain.CurrentDomain.SetData("about", about.Controls["labelVersion"].Text + "|" + about.Controls["GetString444"].Text);
        }

        [Fact]
        public void CancelDialogCentresOnItsPointAndRaisesTheCancel()
        {
            // Centring means Left + Width / 2 and Top + Height / 2 equal the point given, which
            // the two assertions below check.
            CancelDialog dialog = new CancelDialog(new Point(400, 300));
            int cancelled = 0;
            dialog.Canceled += (sender, e) => cancelled++;
            dialog.Show();
            Assert.Equal(400, dialog.Left + dialog.Width / 2);
            Assert.Equal(300, dialog.Top + dialog.Height / 2);

            ((Button)dialog.Controls["buttonCancel"]).PerformClick();
            Assert.Equal(1, cancelled);
            Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
        }
    }
}
