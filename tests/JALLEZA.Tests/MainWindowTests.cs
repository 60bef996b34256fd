/*
 * Starts formMain against units served by StandIn and checks the whole life of the main window.
 * That covers the opening window on first and later starts, polling into TaskMgr and the
 * single-unit panel, CSV logging, printing, and the save and port release on exit. Values are set
 * on the instrument side with standIn.Set and read back from TaskMgr dictionaries keyed by
 * Key(unit, item) or from the panel's controls. Because polling runs in the background, most
 * checks wait with Ui.Wait instead of asserting at once. The last two tests drive tabSingleChannel
 * and the blinking controls without any instrument.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static JALLEZA.Tests.Ui;

namespace JALLEZA.Tests
{
    /// <summary>Start-up, the monitor panel, polling, logging and exit.</summary>
    public class MainWindowTests
    {
        [Fact]
        public void StartUpPollsTheAnsweringUnits_PanelFollows_EndSavesAndClosesThePort()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 1 --unit 2"))
            using (var dialogs = new Dialogs())
            {
                standIn.Set(2, 11, 222);
                // Three units are configured but only 1 and 2 answer, so RunItemArr lists just
                // those two and unit 3 is later marked empty.
                Ui.Settings(units: 3, valueRead: 1);
                var form = new formMain();
                form.Show();
                TaskMgr task = form.Task;
                Assert.Equal(new short[] { 1, 2 }, task.RunItemArr);
                // ReadStat[1] is still false right after start, even though unit 1 is being
                // polled.
                Assert.False(task.ReadStat[1]);

                Assert.True(Ui.Wait(() => form.tabSingle.lblWet.Text == "25.3"));
                Assert.Equal("30.1", form.tabSingle.lblDry.Text);
                Assert.Equal("65.5", form.tabSingle.lblHum.Text);
                // prgMV1 follows item 12 of unit 1, as the panel test below also shows.
                Assert.True(Ui.Wait(() => form.tabSingle.prgMV1.Value == 420));

                // Polling keeps every answering unit current and marks the absent one empty.
                standIn.Set(1, 7, 200);
                // A raw 200 in item 7 is shown as "20.0", with one decimal place.
                Assert.True(Ui.Wait(() => form.tabSingle.lblWet.Text == "20.0"));
                Assert.True(Ui.Wait(() => task.DataRD[Key(2, 11)] == 222));
                Assert.True(Ui.Wait(() => task.DataEmpty[Key(3, 7)] && task.DataEmpty[Key(3, 12)]));
                // The silent unit 3 has items 7 and 12 flagged in DataEmpty and is marked as not
                // connected.
                Assert.False(task.DataConnect[3]);
                // The alarm lamps' flags take item 10 in the same read that brings it, not a cycle later.
                standIn.Set(1, 10, 0x04);
                Assert.True(Ui.Wait(() => task.DataRD[Key(1, 10)] == 0x04));
                Assert.True(Ui.Wait(() => task.Mon1_StateFlag[1].IntData == 0x04, 300));

                // Another unit is read once when chosen; a unit without instrument shows the banner.
                form.tabSingle.cmbEqName.SelectedIndex = 1;
                // Choosing unit 2 reads it at once, before any wait. It gets the same ReadStat and
                // _THTFile marks that the transfer window sets after a completed receive.
                Assert.True(task.ReadStat[2]);
                Assert.Equal(ERDFs._THTFile, task.RDFStat[2]);
                Assert.True(Ui.Wait(() => form.tabSingle.lblDry.Text == "22.2"));
                form.tabSingle.cmbEqName.SelectedIndex = 2;
                // Unit 3 does not answer, so choosing it shows the lblErrDisp banner.
                Assert.True(Ui.Wait(() => form.tabSingle.lblErrDisp.Visible));

                // Deleting the settings file before closing proves that closing writes it again.
                File.Delete(SystemXML.FilePath);
                form.Close();
                Assert.True(File.Exists(SystemXML.FilePath));
                // A null THTCom shows the port was released. Item 7 staying unchanged for 1.5 s
                // after a new value is set on the instrument shows polling has stopped.
                Assert.Null(task.THTCom);
                int wet = task.DataRD[Key(1, 7)];
                standIn.Set(1, 7, 150);
                Ui.Wait(() => false, 1500);
                Assert.Equal(wet, task.DataRD[Key(1, 7)]);
            }
        }

        [Fact]
        public void FirstStartWaitsForTheOpeningWindowsConditions()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 1"))
            {
                Ui.Settings();
                // Without a settings file, the opening window shows its communication panel and
                // waits for the person.
                File.Delete(SystemXML.FilePath);
                Ui.Answer<formOpening>(o =>
                {
                    Assert.True(o.pnlCommCondition.Visible);
                    o.cmbCommPort.Text = StandIn.Port;
                    o.numMaxConnect.Value = 2;
                    o.cmbCommTimeout.Text = "200";
                    o.btnOK.PerformClick();
                });
                var form = new formMain();
                form.Show();
                // The values chosen in the opening window become the live connection settings and
                // are saved, and unit 1 connects.
                Assert.Equal(StandIn.Port, form.Task.OCK.Com.Port);
                Assert.Equal(2, form.Task.OCK.ConnectCnt);
                Assert.True(form.Task.DataConnect[1]);
                Assert.Equal(StandIn.Port, new SystemXML().Paramater.CommPort);
                form.Close();
            }
        }

        [Fact]
        public void ChangedConditionOnALaterStartShowsMsg016AndEnds()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 9"))
            using (var dialogs = new Dialogs())
            {
                // Three silent units keep the opening window up while the person changes the speed.
                Ui.Settings(units: 3);
                Ui.Answer<formOpening>(o =>
                {
                    Ui.Field<Button>(o, "btnportset").PerformClick();
                    o.cmbCommSpeed.Text = "38400";
                    o.btnOK.PerformClick();
                });
                var form = new formMain();
                form.Show();
                Ui.Wait(() => form.IsDisposed);
                Assert.True(dialogs.Contains(Properties.Resources.msg016));
                // The changed speed is saved even though the start ends with msg016 and ForceEnd.
                Assert.True(form.Task.ForceEnd);
                Assert.False(form.Visible);
                Assert.Equal("38400", new SystemXML().Paramater.CommSpeed);
            }
        }

        [Fact]
        public void OpeningCloseBoxAsksMsg001AndYesEnds()
        {
            using (var dialogs = new Dialogs())
            {
                Ui.Settings();
                File.Delete(SystemXML.FilePath);
                // Closing the opening window with its close box asks msg001. The start then ends
                // with ForceEnd set and no open port.
                Ui.Answer<formOpening>(o => o.Close());
                var form = new formMain();
                form.Show();
                Ui.Wait(() => form.IsDisposed);
                Assert.True(dialogs.Contains(Properties.Resources.msg001));
                Assert.True(form.Task.ForceEnd);
                Assert.Null(form.Task.THTCom);
            }
        }

        [Fact]
        public void LoggingWritesTwoHeaderLinesThenARowACycleUntilStopped()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 1 --unit 3"))
            {
                Ui.Settings(units: 3);
                var form = new formMain();
                form.Show();
                DateTime now = DateTime.Now;
                // The log goes to Logging/year/month/year_month_day.csv under the start-up folder,
                // with unpadded numbers.
                string file = Path.Combine(Application.StartupPath, "Logging", now.Year.ToString(), now.Month.ToString(),
                                           string.Format("{0}_{1}_{2}.csv", now.Year, now.Month, now.Day));
                File.Delete(file);
                form.mnuLogStart.PerformClick();
                // Four lines means the two header lines plus at least two data rows.
                Assert.True(Ui.Wait(() => File.Exists(file) && File.ReadAllLines(file).Length >= 4));
                form.mnuLogStop.PerformClick();
                string[] lines = File.ReadAllLines(file);
                Ui.Wait(() => false, 2000);
                // No line is added in the 2 s after Stop, so logging has ended.
                Assert.Equal(lines.Length, File.ReadAllLines(file).Length);

                Assert.StartsWith("\"" + Properties.Resources.log00 + "\",", lines[0]);
                Assert.Contains(Properties.Resources.logDeviceName + "95,", lines[0]);
                Assert.StartsWith("\"" + Properties.Resources.log01 + "\",WET_IN,DRY_IN,HUMI_IN,TEMP_OUT,HUMI_OUT,STAT_FLAG,", lines[1]);
                // Each row has a leading column and then six columns per unit, so unit n starts at
                // column 1 + 6 × (n − 1): unit 1 at 1, unit 2 at 7, unit 3 at 13.
                string[] row = lines[3].Split(',');
                Assert.Equal(new[] { "25.3", "30.1", "65.5", "42.0", "50.0", "0" }, row.Skip(1).Take(6));
                // The absent unit 2 keeps its six columns, empty, so unit 3 stays under its headers.
                Assert.Equal(new[] { "", "", "", "", "", "" }, row.Skip(7).Take(6));
                Assert.Equal(new[] { "25.3", "30.1" }, row.Skip(13).Take(2));
                form.Close();
            }
        }

        // The PDF printer (README, Printing) stands in for a printer.
        [Fact]
        public void PrintFromTheFileMenuPrintsTheWindow()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 1"))
            {
                Ui.Settings();
                var form = new formMain();
                form.Show();
                Assert.True(Ui.Wait(() => form.tabSingle.lblWet.Text == "25.3"));
                string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
                // Counting the files before printing lets printed tell a new file from old ones.
                int before = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs, "*.pdf").Length : 0;
                Func<bool> printed = () => Directory.Exists(pdfs) && Directory.GetFiles(pdfs, "*.pdf").Length > before;
                // The print dialog is answered by clicking its accept button.
                Ui.Answer<Form>(d => ((Button)d.AcceptButton).PerformClick(), "DialogForm");
                // Under Mono the page is printed on OK, while the preview, which stays blank, is open.
                Ui.Answer<PrintPreviewDialog>(p => { Ui.Wait(printed, 30000); p.Close(); });
                Ui.Field<ToolStripMenuItem>(form, "mnuPrint").PerformClick();
                // The preview answer waits up to 30 s for the file before closing, so this check
                // holds once the menu click returns.
                Assert.True(printed());
                form.Close();
            }
        }

        // Panel rules: the bars are clamped to 0..1000 and each status bit lights its lamp.
        [Fact]
        public void PanelClampsTheBarsAndLightsTheAlarmLamps()
        {
            var task = Ui.Task(units: 1);
            task.ComPortOpen = true;
            task.ReadStat[1] = true;
            task.OCK.MainSelectEqNo = 3;
            var panel = new tabSingleChannel();
            panel.InitializeProc(task);
            panel.LoadProc();
            // A unit number past the list selects its last unit.
            Assert.Equal(1, task.OCK.MainSelectEqNo);
            Assert.True(Ui.LaysOutAfterResize(panel));
            // 1250 is above the bar's 1000 and −5 is below 0, so prgMV1 shows 1000 and prgMV2
            // shows 0.
            task.DataRD[Key(1, 12)] = 1250;
            task.DataRD[Key(1, 9)] = -5;
            // With three status bits set, three lamps turn red while lblshort1 stays white.
            task.Mon1_StateFlag[1].IntData = 0x01 | 0x04 | 0x80;
            panel.RefreshScreen();
            Assert.Equal(1000, panel.prgMV1.Value);
            Assert.Equal(0, panel.prgMV2.Value);
            Assert.Equal(Color.Red, panel.lblbreak1.BackColor);
            Assert.Equal(Color.White, panel.lblshort1.BackColor);
            Assert.Equal(Color.Red, panel.lblup1.BackColor);
            Assert.Equal(Color.Red, panel.lbldown2.BackColor);
            Assert.Equal("----U", panel.lblWet.Text);
            Assert.Equal("----D", panel.lblDry.Text);

            // An item flagged empty counts as no data, so the bar drops to 0 even though 1250 is
            // still stored.
            task.DataEmpty[Key(1, 12)] = true;
            task.Mon1_StateFlag[1].IntData = 0;
            panel.RefreshScreen();
            Assert.Equal(0, panel.prgMV1.Value);
            Assert.Equal(Color.White, panel.lblbreak1.BackColor);

            // Flagging item 7 empty makes the panel show lblErrDisp.
            task.DataEmpty[Key(1, 7)] = true;
            panel.RefreshScreen();
            Assert.True(panel.lblErrDisp.Visible);
        }

        [Fact]
        public void BlinkAlternatesTheColoursAndRestoresThem()
        {
            var label = new BlinkLabel { BackColor = Color.White, ForeColor = Color.Fuchsia, Interval = 100 };
            label.BlinkOnForeColor = Color.Yellow;
            label.BlinkOffForeColor = Color.Green;
            // Blink(true) switches to the on colour at once and then alternates every Interval,
            // here 100 ms, so both colours appear within 2 s.
            label.Blink(true);
            Assert.Equal(Color.Yellow, label.ForeColor);
            Assert.True(Ui.Wait(() => label.ForeColor == Color.Green, 2000));
            Assert.True(Ui.Wait(() => label.ForeColor == Color.Yellow, 2000));
            // Stopping restores the colours set before blinking, not the last blink colour.
            label.Blink(false);
            Assert.Equal(Color.Fuchsia, label.ForeColor);
            Assert.Equal(Color.White, label.BackColor);

            var button = new BlinkButton { Interval = 100 };
            button.UseVisualStyleBackColor = true;
            Color back = button.BackColor;
            // The button blinks between red and SystemColors.Control, and stopping restores both
            // its earlier BackColor and UseVisualStyleBackColor.
            button.Blink(true);
            Assert.Equal(Color.Red, button.BackColor);
            Assert.True(Ui.Wait(() => button.BackColor == SystemColors.Control, 2000));
            button.Blink(false);
            Assert.Equal(back, button.BackColor);
            Assert.True(button.UseVisualStyleBackColor);
        }
    }
}
