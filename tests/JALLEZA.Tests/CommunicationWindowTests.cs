using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace JALLEZA.Tests
{
    /// <summary>J8-J10: the communication window against the stand-in.</summary>
    public class CommunicationWindowTests
    {
        private static formSubDisp_Search Open()
        {
            var form = new formSubDisp_Search();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void FirstStartShowsDefaults_ResetRestoresThem_ExitSaves()
        {
            Ui.Settings();
            File.Delete(SystemXML.FilePath);
            var form = Open();
            Assert.Equal("Shinko", Ui.Field<ComboBox>(form, "cmbProtocol").Text);
            Assert.Equal("7 even", Ui.Field<ComboBox>(form, "cmbDatabit").Text);
            Assert.Equal("0", form.lblKiki.Text);

            Ui.Field<ComboBox>(form, "cmbSpeed").Text = "38400";
            form.lblKiki.Text = "7";
            Ui.Field<Button>(form, "btnReset").PerformClick();
            Assert.Equal("9600", Ui.Field<ComboBox>(form, "cmbSpeed").Text);
            Assert.Equal("0", form.lblKiki.Text);

            Ui.Field<ComboBox>(form, "cmbSpeed").Text = "19200";
            Ui.Field<ComboBox>(form, "cmbPort").Text = StandIn.Port;
            Ui.Field<Button>(form, "btnExit").PerformClick();
            Assert.True(form.IsDisposed || !form.Visible);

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
        public void SearchOnAPortTheMachineDoesNotListGivesMsg005()
        {
            using (var dialogs = new Dialogs())
            {
                Ui.Settings(port: "COM8");
                var form = Open();
                Ui.Field<Button>(form, "btnSearch").PerformClick();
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
                Ui.Settings(kiki: "1");
                var form = Open();
                Ui.Field<ComboBox>(form, "cmbSpeed").Text = "38400";
                Ui.Field<ComboBox>(form, "cmbDatabit").Text = "8 odd";
                Ui.Field<ComboBox>(form, "cmbStopbit").Text = "2 bit";
                form.lblSendwait.Text = "40";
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

                Assert.True(dialogs.Contains(Properties.Resources.msg039));
                Assert.True(dialogs.Contains(Properties.Resources.msgbox024));
                Assert.Equal(Color.Red, Ui.Field<ToolStripStatusLabel>(form, "stsLamp").BackColor);
                Assert.Equal(0, standIn.Get(1, 3));
                form.Dispose();
            }
        }
    }
}
