/*
 * Checks the rules TaskMgr keeps beneath its jobs. ComErrMk sorts a raw reply into an Ecst result
 * for each protocol. GetItemList gives the items for each list type. MakeText, MakeDigit, GetDigit
 * and MakeRange turn stored values into text and ranges. RollRight shifts values and BitONCheck
 * tests bits. Most tests build a TaskMgr through Task with no instrument, while the Modbus test
 * talks to a StandIn started with unit 1 and a locked unit 10.
 */
using System.Linq;
using Xunit;

namespace JALLEZA.Tests
{
    /// <summary>The rules the jobs rest on: reply checks, item lists, texts and ranges, bits.</summary>
    public class RulesTests
    {
        /// <summary>
        /// Sets the protocol on both the STDComm and OCK.Com before CreateDictionary runs, so every
        /// later call in a test sees one protocol.
        /// </summary>
        private static TaskMgr Task(short protocol)
        {
            Ui.Settings();
            var task = new TaskMgr();
            task.THTCom = new ShinkoComm_V203.STDComm { SelectProtocol = protocol };
            task.OCK.Com.Protocol = protocol;
            task.CreateDictionary();
            return task;
        }

        // Each kind of reply in each protocol.
        [Theory]
        [InlineData(0, "", Ecst._NonRespon)]
        [InlineData(0, "\u0006!0007\u0003", Ecst._OK)]
        [InlineData(0, "\u0015!1\u0003", Ecst._NonCmd)]
        [InlineData(0, "\u0015!2\u0003", Ecst._NonItem)]
        [InlineData(0, "\u0015!3\u0003", Ecst._OutRange)]
        [InlineData(0, "\u0015!4\u0003", Ecst._ATStat)]
        [InlineData(0, "\u0015!9\u0003", Ecst._NG)]
        [InlineData(0, "X", Ecst._NG)]
        [InlineData(2, "", Ecst._NonRespon)]
        [InlineData(2, ":01", Ecst._NG)]
        [InlineData(2, ":010302", Ecst._OK)]
        [InlineData(2, ":018302", Ecst._NonItem)]
        [InlineData(2, ":018611", Ecst._ATStat)]
        [InlineData(2, ":019001", Ecst._NG)]
        [InlineData(3, "", Ecst._NonRespon)]
        [InlineData(3, "\u0001\u0003", Ecst._NG)]
        [InlineData(3, "\u0001\u0006\u0000\u0003\u0000\u0001", Ecst._OK)]
        [InlineData(3, "\u0001\u0083\u0003\u0000\u0000", Ecst._OutRange)]
        [InlineData(3, "\u0001\u0090\u0001\u0000\u0000", Ecst._NonCmd)]
        [InlineData(3, "\u0001\u0005\u0000\u0000\u0000", Ecst._NG)]
        public void ComErrMkJudgesEachReply(short protocol, string reply, Ecst expected)
        {
            // Every call passes unit 1. An empty reply gives _NonRespon in every protocol, and a
            // short reply or an unknown code falls to _NG.
            Assert.Equal(expected, Task(protocol).ComErrMk(1, reply));
        }

        // Real replies: reads, writes, range errors and key lock in the Modbus framings.
        [Theory]
        [InlineData("Modbus ASCII")]
        [InlineData("Modbus RTU")]
        public void ModbusInstrumentsAnswerReadsWritesAndErrors(string protocol)
        {
            // Protocol 2 is the ASCII framing and 3 the RTU framing, matching the ComErrMk cases
            // above.
            string args = protocol == "Modbus ASCII" ? "--protocol 2" : "--protocol 3";
            using (var standIn = new StandIn(args + " --unit 1 --unit 10:locked"))
            using (var dialogs = new Dialogs())
            {
                TaskMgr task = Ui.Task(protocol, 1);
                Assert.True(task.Sendcomm.ConnectChk(1));
                Assert.Equal(253, task.DataRD[Common.GetDicKey(1, 7)]);
                // The value goes as hex text, so "0064" is 100, and the next lines find 100 both
                // in DataRD and in the instrument itself.
                Assert.Equal(Ecst._OK, task.Sendcomm.OneItemWrite(1, 6, 0, "0064"));
                Assert.Equal(100, task.DataRD[Common.GetDicKey(1, 6)]);
                Assert.Equal(100, standIn.Get(1, 6));
                // Item 3 refuses 9 as out of range and item 7 refuses any write. Unit 10, started
                // locked, gives the key-lock result rather than an error code.
                Assert.Equal(Ecst._OutRange, task.Sendcomm.OneItemWrite(1, 3, 0, "0009"));
                Assert.Equal(Ecst._NonItem, task.Sendcomm.OneItemWrite(1, 7, 0, "0001"));
                Assert.Equal(Ecst._KeyStat, task.Sendcomm.OneItemWrite(10, 3, 0, "0001"));
                // Unit 5 was never started, so the read ends as _NonRespon and sets that unit's
                // ComunicationError flag.
                Assert.Equal(Ecst._NonRespon, task.Sendcomm.OneItemRead(5, 7, 0, 0));
                Assert.True(task.ComunicationError[5]);
            }
        }

        [Fact]
        public void KeyLockReplyShowsMsg039AndDropsThePendingChange()
        {
            var task = Task(2);
            // A pending change is set first to show that a key-lock reply clears it back to 0 as
            // well as raising msg039.
            task.setChange = 1;
            using (var dialogs = new Dialogs())
            {
                Assert.Equal(Ecst._KeyStat, task.ComErrMk(1, ":018612AA\r\n"));
                Assert.True(dialogs.Contains(Properties.Resources.msg039));
            }
            Assert.Equal(0, task.setChange);
        }

        [Fact]
        public void ItemListsFollowTheListTypeAndProtocol()
        {
            var task = Task(0);
            // Under protocol 0 a full read covers items 1 to 12, but a write-all covers only 1 to
            // 6. For _OneKmk the second argument is the item number, and the list holds just that
            // item.
            Assert.Equal(Enumerable.Range(1, 12), task.GetItemList(EListType._AllRD).Select(i => (int)i.nCom));
            Assert.Equal(Enumerable.Range(1, 6), task.GetItemList(EListType._WRITEALL).Select(i => (int)i.nCom));
            Assert.Equal(9, task.GetItemList(EListType._OneKmk, 9).Single().nCom);
            Assert.Equal(12, task.GetItemList(EListType._INTRD).Count);
            // After switching to protocol 1 the full read list is empty.
            task.OCK.Com.Protocol = 1;
            Assert.Empty(task.GetItemList(EListType._AllRD));

            // GetEListType maps 86 to _InputRD and 107 to _TransRD, while a plain item such as 7
            // maps to _OneKmk.
            Assert.Equal(EListType._InputRD, task.GetEListType(86));
            Assert.Equal(EListType._TransRD, task.GetEListType(107));
            Assert.Equal(EListType._OneKmk, task.GetEListType(7));
        }

        [Fact]
        public void TextsDigitsAndRangesComeFromTheItemTable()
        {
            var task = Task(0);
            task.DataRD[Common.GetDicKey(2, 7)] = 253;
            task.DataRD[Common.GetDicKey(1, 7)] = -15;
            // Item 7 carries one decimal, so 253 shows as 25.3 and -15 as -1.5. An item marked
            // empty shows a single space whatever its stored value.
            Assert.Equal("25.3", task.MakeText(2, 7));
            Assert.Equal("-1.5", task.MakeText(1, 7));
            task.DataEmpty[Common.GetDicKey(2, 7)] = true;
            Assert.Equal(" ", task.MakeText(2, 7));

            // A class 0 item with bit 13 is a time in minutes.
            task.Com_Sbt[6] = 0x2000;
            // 125 minutes is 2 hours and 5 minutes, written 02:05, and a negative time shows as
            // four dashes.
            task.DataRD[Common.GetDicKey(1, 6)] = 125;
            Assert.Equal("02:05", task.MakeText(1, 6));
            task.DataRD[Common.GetDicKey(1, 6)] = -1;
            Assert.Equal("----", task.MakeText(1, 6));

            // MakeDigit places the point by the digit count, so -5 with 2 digits is -0.05 and 0
            // digits leaves the number whole. GetDigit gives item 8 one decimal and item 2 none.
            Assert.Equal("-0.05", task.MakeDigit(-5, 2));
            Assert.Equal("1234", task.MakeDigit(1234, 0));
            Assert.Equal(1, task.GetDigit(1, 8));
            Assert.Equal(0, task.GetDigit(1, 2));

            // Item 2 ranges from 0 to 95. Once Com_Sbt for item 3 has 0x08 set, that item's upper
            // limit becomes 0.
            RANGE range = task.MakeRange(1, 2);
            Assert.Equal(0f, range.Lower);
            Assert.Equal(95f, range.Upper);
            task.Com_Sbt[3] = 0x08;
            Assert.Equal(0f, task.MakeRange(1, 3).Upper);
        }

        [Fact]
        public void RollShiftsTheBinaryText()
        {
            var task = new TaskMgr();
            // RollRight shifts right by the count. 0x1500 by 8 is 0x15, a count of 0 leaves 5
            // unchanged, and 5 by 3 loses all its bits to give 0.
            Assert.Equal(0x15, task.RollRight(0x1500, 8));
            Assert.Equal(5, task.RollRight(5, 0));
            Assert.Equal(0, task.RollRight(5, 3));
        }

        [Fact]
        public void StateBitCheckIsTrueWhenAnyMaskBitIsOn()
        {
            // 0x05 has bits 0 and 2 on. 0x06 shares bit 2, 0x0A shares none, and a zero mask never
            // matches.
            var state = new StateMgr { IntData = 0x05 };
            Assert.True(state.BitONCheck(0x06));
            Assert.False(state.BitONCheck(0x0A));
            Assert.False(state.BitONCheck(0));
        }

        [Fact]
        public void DictionaryHoldsEveryUnitsItemsAtTheirDefaults()
        {
            var task = Task(0);
            // The dictionaries hold 96 units of 12 items each, 1152 keys, and the checks sample
            // units 0, 50 and 95. Com_Kmk holds each item number as four hex digits, so item 10 is
            // "000A".
            Assert.Equal(96 * 12, task.DataRD.Count);
            Assert.Equal(3, task.DataDefaut[Common.GetDicKey(95, 4)]);
            Assert.Equal(10, task.DataRead[Common.GetDicKey(0, 6)]);
            Assert.False(task.DataEmpty[Common.GetDicKey(50, 12)]);
            Assert.Equal(13, task.ItemCommon.Count);
            Assert.Equal("000A", task.Com_Kmk[10]);
        }
    }
}
