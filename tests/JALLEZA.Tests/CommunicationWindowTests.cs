/*
 * Drives the communication window, formSubDisp_Search, through its private controls and checks
 * what it shows, what it saves and what reaches the instrument run by StandIn. Each test writes
 * settings with Ui.Settings, opens the window with Open, and clicks buttons with PerformClick. It
 * then reads the outcome from labels, the status lamp, messages caught by Dialogs and values read
 * back with standIn.Get. Windows opened by the code under test are handled by actions registered
 * with Ui.Answer before the click, and AfterLoad holds such an action until a modally shown window
 * is idle. The last tests cover formSettingDisp, the value entry dialog.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace JALLEZA.Tests
{
    /// <summary>The communication window against the stand-in.</summary>
    public class CommunicationWindowTests
    {
        private static formSubDisp_Search Open()
        {
            var form = new formSubDisp_Search();
            // Showing the form and pumping messages once lets its Load run before the test reads
            // the controls.
            form.Show();
            Application.DoEvents();
            return form;
        }

        // The window's Load pumps messages; a person acts once its modal loop runs.
        private static void AfterLoad(System.Action act)
        {
            System.EventHandler idle = null;
            // The handler removes itself before acting, so the action runs on the first idle only
            // and not on every later one.
            idle = (s, e) => { Application.Idle -= idle; act(); };
            Application.Idle += idle;
        }

        [Fact]
        public void FirstStartShowsDefaults_ResetRestoresThem_ExitSaves()
        {
            Ui.Settings();
            // Deleting the settings file makes the window start with its defaults.
            File.Delete(SystemXML.FilePath);
            var form = Open();
            Assert.Equal("Shinko", Ui.Field<ComboBox>(form, "cmbProtocol").Text);
            Assert.Equal("7 even", Ui.Field<ComboBox>(form, "cmbDatabit").Text);
            Assert.Equal("0", form.lblKiki.Text);

            Ui.Field<ComboBox>(form, "cmbSpeed").Text = "38400";
            form.lblKiki.Text = "7";
            // Reset restores both the speed and the unit number, 9600 and 0, and not only the
            // field just changed.
            Ui.Field<Button>(form, "btnReset").PerformClick();
            Assert.Equal("9600", Ui.Field<ComboBox>(form, "cmbSpeed").Text);
            Assert.Equal("0", form.lblKiki.Text);

            Ui.Field<ComboBox>(form, "cmbSpeed").Text = "19200";
            Ui.Field<ComboBox>(form, "cmbPort").Text = StandIn.Port;
            Ui.Field<Button>(form, "btnExit").PerformClick();
            // Exit may dispose the window or only hide it, so either result passes.
            Assert.True(form.IsDisposed || !form.Visible);

            // A fresh window reads the saved file, so it shows the speed and port chosen before
            // Exit.
            var again = Open();
            Assert.Equal("19200", Ui.Field<ComboBox>(again, "cmbSpeed").Text);
            Assert.Equal(StandIn.Port, Ui.Field<ComboBox>(again, "cmbPort").Text);
            again.Dispose();
        }

        [Fact]
        public void SearchFindsTheInstrumentAndShowsItsSettings()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 1"))
            using (var dialogs = new Dialogs())
            {
                // Item 6 of unit 1 holds 25, and the search brings it back as the send wait shown
                // in lblSendwait.
                standIn.Set(1, 6, 25);
                Ui.Settings(kiki: "1");
                var form = Open();
                form.lblKiki.Text = "1";
                Ui.Field<Button>(form, "btnSearch").PerformClick();
                Assert.True(dialogs.Contains(Properties.Resources.msgbox029));
                Assert.Equal("1", form.lblKiki.Text);
                Assert.Equal("25", form.lblSendwait.Text);
                Assert.Equal("Shinko", Ui.Field<ComboBox>(form, "cmbProtocol").Text);
                form.Dispose();
            }
        }

        [Fact]
        public void CancelInTheSearchWindowStopsTheScanAndTheStatusTurnsRed()
        {
            // With only unit 90 answering, the cancel clicked in formSubDisp_Auto has to end the
            // scan within 8 seconds. It must also leave the unit at 0, light the lamp red and
            // enable the window again.
            using (var standIn = new StandIn("--protocol 0 --unit 90"))
            using (var dialogs = new Dialogs())
            {
                Ui.Settings(kiki: "0");
                var form = Open();
                Ui.Answer<formSubDisp_Auto>(a => Ui.Field<Button>(a, "btncancel").PerformClick());
                var watch = System.Diagnostics.Stopwatch.StartNew();
                Ui.Field<Button>(form, "btnSearch").PerformClick();
                Assert.InRange(watch.ElapsedMilliseconds, 0, 8000);
                Assert.Equal(Color.Red, Ui.Field<ToolStripStatusLabel>(form, "stsLamp").BackColor);
                Assert.Equal("0", form.lblKiki.Text);
                Assert.True(form.Enabled);
                form.Dispose();
            }
        }

        [Fact]
        public void SearchOnAPortTheMachineDoesNotListGivesMsg005()
        {
            using (var dialogs = new Dialogs())
            {
                Ui.Settings(port: "COM8");
                var form = Open();
                Ui.Field<Button>(form, "btnSearch").PerformClick();
                // The message may appear after the click returns, so the test waits for it.
                Assert.True(Ui.Wait(() => dialogs.Contains(Properties.Resources.msg005)));
                form.Dispose();
            }
        }

        [Fact]
        public void WriteStoresTheSixSettingsInTheInstrument()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 1"))
            using (var dialogs = new Dialogs())
            {
                // The write goes out on the port chosen in the window, not the saved one.
                Ui.Settings(kiki: "1", port: "/dev/ttyUSB6");
                var form = Open();
                Ui.Field<ComboBox>(form, "cmbPort").Text = StandIn.Port;
                Ui.Field<ComboBox>(form, "cmbSpeed").Text = "38400";
                Ui.Field<ComboBox>(form, "cmbDatabit").Text = "8 odd";
                Ui.Field<ComboBox>(form, "cmbStopbit").Text = "2 bit";
                form.lblSendwait.Text = "40";
                // After the write, items 3 to 6 of unit 1 hold the codes for the chosen speed,
                // data bits, stop bits and send wait; the send wait of 40 arrives unchanged.
                Ui.Field<Button>(form, "btnWrite").PerformClick();

                Assert.True(dialogs.Contains(Properties.Resources.SubDisp_Search_msg4));
                Assert.Equal(2, standIn.Get(1, 3));
                Assert.Equal(4, standIn.Get(1, 4));
                Assert.Equal(2, standIn.Get(1, 5));
                Assert.Equal(40, standIn.Get(1, 6));
                form.Dispose();
            }
        }

        [Fact]
        public void WriteRefusedByAKeyLockedInstrumentGivesTheFailureMessageAndRedStatus()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 1:locked"))
            using (var dialogs = new Dialogs())
            {
                Ui.Settings(kiki: "1");
                var form = Open();
                Ui.Field<ComboBox>(form, "cmbSpeed").Text = "38400";
                Ui.Field<Button>(form, "btnWrite").PerformClick();

                // A refused write shows both msg039 and msgbox024 and turns the lamp red. Item 3
                // keeps 0, so the new speed never reached the unit.
                Assert.True(dialogs.Contains(Properties.Resources.msg039));
                Assert.True(dialogs.Contains(Properties.Resources.msgbox024));
                Assert.Equal(Color.Red, Ui.Field<ToolStripStatusLabel>(form, "stsLamp").BackColor);
                Assert.Equal(0, standIn.Get(1, 3));
                form.Dispose();
            }
        }

        // Opened from the main window, the window closes its own port when it closes, so the
        // main window's polling has the line to itself again.
        [Fact]
        public void ClosedFromTheMainWindowItReleasesItsPort_PanelFollowsAndItOpensAgain()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 1"))
            using (var dialogs = new Dialogs())
            {
                Ui.Settings(kiki: "1");
                var main = new formMain();
                main.Show();
                // Waiting for the polled value first proves the main window holds the port before
                // the communication window opens.
                Assert.True(Ui.Wait(() => main.tabSingle.lblWet.Text == "25.3"));
                int opened = 0;
                Ui.Answer<formSubDisp_Search>(f => AfterLoad(() =>
                {
                    opened++;
                    Ui.Field<Button>(f, "btnSearch").PerformClick();
                    // The first opening searches and leaves through Exit, and the second leaves
                    // through Close, so both ways out are covered.
                    Ui.Field<Button>(f, "btnExit").PerformClick();
                }));
                Ui.Field<ToolStripMenuItem>(main, "mnuComm").PerformClick();
                Assert.True(dialogs.Contains(Properties.Resources.msgbox029));

                standIn.Set(1, 7, 200);
                // A raw 200 in item 7 shown as "20.0" can only come from a read made after the
                // window closed, so polling has the port again.
                Assert.True(Ui.Wait(() => main.tabSingle.lblWet.Text == "20.0"));
                Ui.Answer<formSubDisp_Search>(f => AfterLoad(() => { opened++; f.Close(); }));
                Ui.Field<ToolStripMenuItem>(main, "mnuComm").PerformClick();
                // Two openings show that the window opens again after releasing its port.
                Assert.Equal(2, opened);
                main.Close();
            }
        }

        // Clicking the send wait opens the entry dialog with its value; a value in range is taken.
        [Fact]
        public void ValueEntryTakesAValueInRangeAndTheLabelShowsIt()
        {
            Ui.Settings();
            var form = Open();
            form.lblSendwait.Text = "10";
            formSettingDisp seen = null;
            Ui.Answer<formSettingDisp>(d =>
            {
                seen = d;
                // The dialog starts with the label's current value.
                Assert.Equal("10", d.txtValue.Text);
                d.txtValue.Text = "120";
                d.cmdOk.PerformClick();
            });
            // Label_Click is private, so it is called by name with lblSendwait as the sender.
            Ui.Call(form, "Label_Click", form.lblSendwait, System.EventArgs.Empty);
            Assert.NotNull(seen);
            Assert.Equal("120", form.lblSendwait.Text);
            form.Dispose();
        }

        [Theory]
        [InlineData("", "msg019")]
        [InlineData("251", "msg020")]
        public void ValueEntryRefusesEmptyAndOutOfRange(string entry, string message)
        {
            var task = Ui.Task();
            using (var dialogs = new Dialogs())
            using (var dlg = new formSettingDisp(task) { EqNo = 1, nCom = 6, CurrentValue = 10 })
            {
                // The dialog is built directly for unit 1, item 6 and current value 10, without
                // the communication window.
                dlg.Show();
                dlg.txtValue.Text = entry;
                dlg.cmdOk.PerformClick();
                // An empty entry gives msg019 and 251 gives msg020. Together with the 120 accepted
                // above, this shows item 6 takes 120 but not 251.
                Assert.True(Ui.Wait(() => dialogs.Contains(Properties.Resources.ResourceManager.GetString(message))));
                // A refused value leaves DialogResult at None and keeps the dialog open for
                // another try.
                Assert.Equal(DialogResult.None, dlg.DialogResult);
                Assert.True(dlg.Visible);
            }
        }
    }
}
