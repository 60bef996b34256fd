/*
 * Drives the settings windows and checks both what the forms show and what reaches a StandIn
 * instrument. RDFStat tracks where each unit's values came from: _THTFile after a read from the
 * instrument, _ReadFile after a file load, _CopyData after an on-screen copy and _NoneFile after
 * an aborted receive. The screen's status label follows this value. ReadUnits repeats start-up
 * before the copy tests, and Screen opens the settings screen on a chosen unit. Dialogs is asked
 * which resource messages were shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static JALLEZA.Tests.Ui;

namespace JALLEZA.Tests
{
    /// <summary>The settings screen and its dialogs.</summary>
    public class SettingsScreenTests
    {
        /// <summary>A TaskMgr whose answering units were checked and read, as at start-up.</summary>
        private static TaskMgr ReadUnits(int units)
        {
            // ConnectChk finds the answering units. Each unit is then read on the worker thread
            // and waited on before it is marked read with _THTFile, so the flags are set only
            // after its values arrive.
            TaskMgr task = Ui.Task(units: units);
            task.Sendcomm.ConnectChk();
            foreach (short unit in task.RunItemArr)
            {
                task.ThreadReadStart(unit, task.GetItemList(EListType._OnlineRD), false);
                Ui.Wait(() => task.ThreadReadState != EThreadState.Processing);
                task.ReadStat[unit] = true;
                task.RDFStat[unit] = ERDFs._THTFile;
            }
            return task;
        }

        /// <summary>Copies unit 1 (the settings screen's unit) into unit 2 with the copy dialog.</summary>
        private static formSubDisp_Copy CopyUnit1IntoUnit2(TaskMgr task)
        {
            // LoadProc fills the form before it is shown. Checking index 1 of clbTarget picks unit
            // 2, and the callers check the instrument as soon as OK returns.
            var copy = new formSubDisp_Copy(task);
            copy.LoadProc();
            copy.Show();
            Ui.Field<CheckedListBox>(copy, "clbTarget").SetItemChecked(1, true);
            Ui.Field<Button>(copy, "btnOK").PerformClick();
            return copy;
        }

        private static formSubDisp_Set_New Screen(TaskMgr task, int unit)
        {
            // Both the main and the sub selection are set before the screen is built, so LoadProc
            // fills the screen for that unit.
            task.OCK.MainSelectEqNo = task.OCK.SubSelectEqNo = unit;
            var screen = new formSubDisp_Set_New(task);
            screen.LoadProc();
            return screen;
        }

        [Fact]
        public void ChoosingAUnitReadsIt_ListAndLabelChangesAreWrittenIntoTheInstrument()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 1 --unit 2"))
            using (var dialogs = new Dialogs())
            {
                // Settings is given two units before formMain starts, and the menu click then
                // opens the one settings screen, which the next line finds.
                Ui.Settings(units: 2, valueRead: 1);
                var main = new formMain();
                main.Show();
                TaskMgr task = main.Task;
                Ui.Call(main, "mnuSetting_Click", null, EventArgs.Empty);
                formSubDisp_Set_New screen = Application.OpenForms.OfType<formSubDisp_Set_New>().Single();
                Assert.Equal(Properties.Resources.msg038, screen.lblReadStatus.Text);

                // Picking the second entry reads unit 2 at once and marks it _THTFile. The screen
                // fills later, so the test waits for the unit number text before checking msg036.
                screen.cmbKiki.SelectedIndex = 1;
                Assert.Equal(ERDFs._THTFile, task.RDFStat[2]);
                Assert.True(Ui.Wait(() => screen.txtcomnumber.Text == "2"));
                Assert.Equal(Properties.Resources.msg036, screen.lblReadStatus.Text);
                Assert.Equal(3, screen.cmbcomdata.SelectedIndex);

                // A list change is written straight into the instrument: index 2 lands in item 3
                // as 2. The wait that never succeeds lets events run for 500 before the test
                // checks that the choice did not revert.
                screen.cmbcomspeed.SelectedIndex = 2;
                Assert.Equal(2, standIn.Get(2, 3));
                Ui.Wait(() => false, 500);
                Assert.Equal(2, screen.cmbcomspeed.SelectedIndex);

                // The answer is queued before Label_Click opens formSettingDisp, so the dialog
                // takes 30 and confirms, and item 6 receives it.
                Ui.Answer<formSettingDisp>(d =>
                {
                    d.txtValue.Text = "30";
                    d.cmdOk.PerformClick();
                });
                Ui.Call(screen, "Label_Click", screen.txtsendwait, EventArgs.Empty);
                Assert.Equal(30, standIn.Get(2, 6));
                Assert.True(Ui.Wait(() => screen.txtsendwait.Text == "30"));

                // A unit numbered 0 is clamped to 1 when a Modbus protocol is chosen.
                standIn.Set(2, 2, 0);
                // Reading item 2 back stores the unit number 0 before the protocol changes.
                task.Sendcomm.OneItemRead(2, 2, 0, 0);
                screen.cmbprotocol.SelectedIndex = 1;
                // The protocol change shows the clamp notice, writes 1 into item 1 and raises item
                // 2 from 0 to 1.
                Assert.True(dialogs.Contains(Properties.Resources.SubDisp_Set_New_instrument1));
                Assert.Equal(1, standIn.Get(2, 1));
                Assert.Equal(1, standIn.Get(2, 2));
                main.Close();
            }
        }

        [Fact]
        public void OnScreenCopyTakesTheSourcesShownValuesAndTheTargetShowsCopiedFrom()
        {
            TaskMgr task = Ui.Task(units: 2);
            // Unit 1 holds 1 from the instrument and 2 from a file. With _ReadFile status the copy
            // takes the loaded 2, as the target's DataCopy shows.
            task.RDFStat[1] = ERDFs._ReadFile;
            task.DataRD[Key(1, 3)] = 1;
            task.DataRead[Key(1, 3)] = 2;
            using (var dialogs = new Dialogs())
            using (var copy = new formSubDisp_File(task))
            {
                copy.Show();
                Button ok = Ui.Field<Button>(copy, "btnOKCh");
                // OK stays disabled until an end unit is chosen in cmbChEnd.
                Assert.False(ok.Enabled);
                Ui.Field<ComboBox>(copy, "cmbChEnd").SelectedIndex = 1;
                Assert.True(ok.Enabled);
                ok.PerformClick();
                // The completion message is waited for rather than checked at once.
                Assert.True(Ui.Wait(() => dialogs.Contains(Properties.Resources.msg1161)));
            }
            Assert.Equal(2, task.DataCopy[Key(2, 3)]);
            Assert.Equal(ERDFs._CopyData, task.RDFStat[2]);

            // Unit 2's screen names "Unit1" as its source through msg117 and shows the copied 2,
            // while unit 1's DataRD keeps its 1.
            formSubDisp_Set_New screen = Screen(task, 2);
            Assert.Equal(string.Format(Properties.Resources.msg117, "Unit1"), screen.lblReadStatus.Text);
            Assert.Equal(2, screen.cmbcomspeed.SelectedIndex);
            Assert.Equal(1, task.DataRD[Key(1, 3)]);
            Assert.True(Ui.LaysOutAfterResize(screen));

            // With no unit connected the dialog opens with empty lists.
            task.OCK.ConnectCnt = 0;
            using (var empty = new formSubDisp_File(task))
            {
                empty.Show();
                Assert.False(Ui.Field<Button>(empty, "btnOKCh").Enabled);
            }
        }

        [Fact]
        public void UnitToUnitCopyWritesTheSourcesSettingsIntoTheTargetInstrument()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 1 --unit 2"))
            {
                // Unit 1 gets values other than unit 2's before ReadUnits, so the target's values
                // show that the copy ran.
                standIn.Set(1, 3, 2);
                standIn.Set(1, 6, 50);
                TaskMgr task = ReadUnits(2);
                var copy = CopyUnit1IntoUnit2(task);

                Assert.Equal(2, standIn.Get(2, 3));
                Assert.Equal(50, standIn.Get(2, 6));
                // The target stays _THTFile because its new values went into the instrument
                // itself.
                Assert.Equal(2, standIn.Get(2, 2));
                Assert.Equal(ERDFs._THTFile, task.RDFStat[2]);
                copy.EndFlag = true;
                copy.Close();
            }
        }

        [Fact]
        public void CopyIntoAKeyLockedInstrumentFailsAndTheTargetKeepsItsValues()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 1 --unit 2:locked"))
            using (var dialogs = new Dialogs())
            {
                standIn.Set(1, 3, 2);
                TaskMgr task = ReadUnits(2);
                var copy = CopyUnit1IntoUnit2(task);

                // The locked target raises msg039 and the copy reports failure with msg150.
                // Neither the instrument nor DataRD takes the source's 2.
                Assert.True(dialogs.Contains(Properties.Resources.msg039));
                Assert.True(dialogs.Contains(Properties.Resources.msg150));
                Assert.Equal(0, standIn.Get(2, 3));
                Assert.Equal(0, task.DataRD[Key(2, 3)]);
                Assert.Equal(ERDFs._THTFile, task.RDFStat[2]);
                copy.EndFlag = true;
                copy.Close();
            }
        }

        [Fact]
        public void SavedSettingsLoadBackAsFileData_AndABadFileIsRefused()
        {
            TaskMgr task = Ui.Task(units: 2);
            // Run list and status are set by hand with no instrument, so both save dialogs see two
            // read units.
            task.RunItemArr.AddRange(new short[] { 1, 2 });
            task.RDFStat[1] = task.RDFStat[2] = ERDFs._THTFile;
            task.DataRD[Key(1, 3)] = 2;
            task.DataRD[Key(2, 6)] = 77;
            string one = Path.Combine(task.SetDataDir, "one.csv");
            string all = Path.Combine(task.SetDataDir, "all.csv");
            string bad = Path.Combine(task.SetDataDir, "bad.csv");
            using (var dialogs = new Dialogs())
            {
                var dlgOne = new formSubDisp_LoadSave(task, false);
                dlgOne.LoadProc();
                var dlgAll = new formSubDisp_LoadSave(task, true);
                dlgAll.LoadProc();
                // dlgOne is built with false and dlgAll with true. Zeroing DataRD afterwards means
                // the loads can only take their values from the files.
                Assert.True(dlgOne.SaveFile(one));
                Assert.True(dlgAll.SaveFile(all));
                task.DataRD[Key(1, 3)] = 0;
                task.DataRD[Key(2, 6)] = 0;

                // A load fills DataRead, not DataRD. Only unit 1 turns _ReadFile, and unit 2 keeps
                // _THTFile.
                Assert.True(dlgOne.LoadFile(one));
                Assert.Equal(2, task.DataRead[Key(1, 3)]);
                Assert.Equal(ERDFs._ReadFile, task.RDFStat[1]);
                Assert.Equal(ERDFs._THTFile, task.RDFStat[2]);
                formSubDisp_Set_New screen = Screen(task, 1);
                Assert.Equal(Properties.Resources.msg035, screen.lblReadStatus.Text);
                Assert.Equal(2, screen.cmbcomspeed.SelectedIndex);

                Assert.True(dlgAll.LoadFile(all));
                Assert.Equal(77, task.DataRead[Key(2, 6)]);
                Assert.Equal(ERDFs._ReadFile, task.RDFStat[2]);

                // A file of this shape is refused, and the refused load leaves DataRead at the 1
                // set just before.
                File.WriteAllText(bad, "settings\n1,3,2\n");
                task.DataRead[Key(1, 3)] = 1;
                Assert.False(dlgOne.LoadFile(bad));
                Assert.Equal(1, task.DataRead[Key(1, 3)]);
            }
        }

        [Fact]
        public void ReceiveReadsTheUnit_SendWritesLoadedValues_StopAborts()
        {
            using (var standIn = new StandIn("--protocol 0 --unit 1"))
            using (var dialogs = new Dialogs())
            {
                standIn.Set(1, 6, 44);
                TaskMgr task = Ui.Task(units: 1);
                task.Sendcomm.ConnectChk();
                var trs = new formSubDisp_TRS(task);
                trs.LoadProc();
                trs.Show();
                // Receive reads the instrument, so item 6's 44 reaches DataRD and the unit is
                // marked _THTFile.
                trs.Receive();
                Assert.Equal(ERDFs._THTFile, task.RDFStat[1]);
                Assert.Equal(44, task.DataRD[Key(1, 6)]);

                task.RDFStat[1] = ERDFs._ReadFile;
                task.DataRead[Key(1, 3)] = 1;
                task.DataRead[Key(1, 6)] = 66;
                // Send writes the loaded DataRead values, 1 and 66, into the instrument and marks
                // the unit _THTFile again.
                trs.Send();
                Assert.Equal(1, standIn.Get(1, 3));
                Assert.Equal(66, standIn.Get(1, 6));
                Assert.Equal(1, standIn.Get(1, 2));
                Assert.Equal(ERDFs._THTFile, task.RDFStat[1]);

                // STOP during a send: the rest is not written and the loaded values stay.
                task.RDFStat[1] = ERDFs._ReadFile;
                task.DataRead[Key(1, 5)] = 2;
                task.DataRead[Key(1, 6)] = 99;
                // This Windows Forms timer ticks on the UI thread and presses STOP 400 after the
                // send starts. It stops itself first so it fires only once per start, and 99 never
                // reaches item 6.
                var stop = new Timer { Interval = 400 };
                stop.Tick += (s, e) =>
                {
                    stop.Stop();
                    Ui.Field<Button>(trs, "btnSTOP").PerformClick();
                };
                stop.Start();
                trs.Send();
                Assert.Equal(66, standIn.Get(1, 6));
                Assert.Equal(ERDFs._ReadFile, task.RDFStat[1]);
                Assert.Equal(66, task.DataRD[Key(1, 6)]);

                // STOP during a receive: the unit's values are read again from its instrument.
                stop.Start();
                trs.Receive();
                Assert.Equal(ERDFs._NoneFile, task.RDFStat[1]);
                Assert.Equal(66, task.DataRD[Key(1, 6)]);
                trs.EndFlag = true;
                trs.Close();
            }
        }
    }
}
