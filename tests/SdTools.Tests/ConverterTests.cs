/*
 * Converts card files into one .usd file per table and checks the rows that read back. Each test
 * builds a file's bytes with SdFiles, writes them to a new folder and runs SdFiles.Convert with
 * three things: a resolver for the file kind, a callback that answers every form the conversion
 * shows, and the shared error list. Dialogs.Ok accepts each offer, while other callbacks count
 * frmFoundFileDialog showings to pick paths, cancel tables or choose Overwrite. Results are
 * checked through the returned SplitItem list, the error list and SdFiles.ReadRows on the written
 * files.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SdTools.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so this list starts empty in
        /// every test; a test that converts more than once clears it before a check that expects a
        /// single error.
        /// </summary>
        private readonly List<Error> _errors = new List<Error>();
        [Fact]
        public void LogFileConvertsToOneUsdFilePerTableAndAppendsASecondFile()
        {
            string t_Dir = SdFiles.NewFolder();
            // Every value after the first three arguments becomes one row, read back with its
            // index: 5 and -3 are rows 0 and 1.
            Table t_Speeds = SdFiles.MakeTable("Speeds", 7, 1111, 5, -3);
            // The save path joins the PLC name and the table name, here Press_Speeds.usd; a table
            // with no PlcName set is saved as Unknown_ followed by its name in the other tests.
            t_Speeds.PlcName = "Press";
            Table t_Temps = SdFiles.MakeTable("Temps", 7, 2222, 40);
            t_Temps.PlcName = "Press";
            List<byte> t_Content = new List<byte>(SdFiles.LogFile(t_Speeds, 101));
            t_Content.AddRange(SdFiles.LogFile(t_Temps, 101));
            string t_File = SdFiles.Write(t_Dir, "LOG.SD", t_Content.ToArray());

            // Dialogs.Ok answers each form with OK, so every table takes the path it is offered,
            // and one SplitItem comes back per table, in file order.
            List<SplitItem> t_Result = SdFiles.Convert(t_File, t_Dir, s => s.ResolveLogFile(), Dialogs.Ok, _errors);

            Assert.Empty(_errors);
            Assert.Equal(2, t_Result.Count);
            string t_SpeedsPath = Path.Combine(t_Dir, "Press_Speeds.usd");
            // Backslashes in SavePath become '/' so the path compares equal to Path.Combine on a
            // system whose separator is '/'.
            Assert.Equal(new[] { t_SpeedsPath, Path.Combine(t_Dir, "Press_Temps.usd") }, t_Result.Select(r => r.SavePath.Replace('\\', '/')));
            List<string[]> t_Rows = SdFiles.ReadRows(t_SpeedsPath);
            Assert.Equal(new[] { SdFiles.RowAsRead(0, 5), SdFiles.RowAsRead(1, -3) }, t_Rows);
            Assert.Equal(new[] { SdFiles.RowAsRead(0, 40) }, SdFiles.ReadRows(Path.Combine(t_Dir, "Press_Temps.usd")));

            // a second card file of the same table appends to the existing .usd
            Table t_More = SdFiles.MakeTable("Speeds", 7, 1111, 9);
            t_More.PlcName = "Press";
            string t_Second = SdFiles.Write(t_Dir, "LOG2.SD", SdFiles.LogFile(t_More, 101));
            // With every answer OK the existing file is appended to and the row numbering
            // continues, so the new value 9 reads back as row 2.
            SdFiles.Convert(t_Second, t_Dir, s => s.ResolveLogFile(), Dialogs.Ok, _errors);
            Assert.Equal(new[] { SdFiles.RowAsRead(0, 5), SdFiles.RowAsRead(1, -3), SdFiles.RowAsRead(2, 9) }, SdFiles.ReadRows(t_SpeedsPath));
        }

        [Fact]
        public void ASavePathAlreadyGivenToAnotherTableIsRefused()
        {
            string t_Dir = SdFiles.NewFolder();
            // two tables of one name and PLC: the second is offered the first one's path
            Table t_Old = SdFiles.MakeTable("Speeds", 7, 1111, 5);
            // Neither table has a PlcName, so both are offered Unknown_Speeds.usd; they differ
            // only in the third argument.
            Table t_New = SdFiles.MakeTable("Speeds", 7, 2222, 40);
            string t_File = SdFiles.Write(t_Dir, "LOG.SD", SdFiles.LogFile(t_Old, 100).Concat(SdFiles.LogFile(t_New, 100)).ToArray());
            List<string> t_Seen = new List<string>();
            int t_Asked = 0;

            SdFiles.Convert(t_File, t_Dir, s => s.ResolveLogFile(), f =>
            {
                t_Seen.Add(Dialogs.Message(f));
                // Counts only frmFoundFileDialog showings. The first accepts Unknown_Speeds.usd
                // for the old table, and the second accepts the same path for the new one, which
                // draws the 'already in use' message, answered OK without counting. The third is
                // given New.usd.
                if (f is frmFoundFileDialog && ++t_Asked == 3)
                {
                    ((frmFoundFileDialog)f).SavePath = Path.Combine(t_Dir, "New.usd");
                }
                // Once the count passes 3, every form, message boxes included, is cancelled.
                f.DialogResult = t_Asked > 3 ? DialogResult.Cancel : DialogResult.OK;
            }, _errors);

            Assert.Contains(t_Seen, m => m != null && m.Contains("already in use"));
            Assert.Equal(new[] { SdFiles.RowAsRead(0, 5) }, SdFiles.ReadRows(Path.Combine(t_Dir, "Unknown_Speeds.usd")));
            Assert.Equal(new[] { SdFiles.RowAsRead(0, 40) }, SdFiles.ReadRows(Path.Combine(t_Dir, "New.usd")));

            // a file of another design refuses Append, and a new name then takes the table
            string t_Third = SdFiles.Write(t_Dir, "LOG3.SD", SdFiles.LogFile(SdFiles.MakeTable("Speeds", 7, 3333, 9), 100));
            t_Asked = 0;
            SdFiles.Convert(t_Third, t_Dir, s => s.ResolveLogFile(), f =>
            {
                // The first showing accepts the existing Unknown_Speeds.usd, whose Append is
                // refused; the second is given Third.usd.
                if (f is frmFoundFileDialog && ++t_Asked == 2)
                {
                    ((frmFoundFileDialog)f).SavePath = Path.Combine(t_Dir, "Third.usd");
                }
                f.DialogResult = t_Asked > 2 ? DialogResult.Cancel : DialogResult.OK;
            }, _errors);
            Assert.Equal(new[] { SdFiles.RowAsRead(0, 9) }, SdFiles.ReadRows(Path.Combine(t_Dir, "Third.usd")));
        }

        [Fact]
        public void DataTablesFilesConvertTheirRowsInOneOrManyDataBlocks()
        {
            string t_Dir = SdFiles.NewFolder();
            // Values 1 to 40 must read back as rows 0 to 39, in order.
            short[] t_Values = Enumerable.Range(1, 40).Select(v => (short)v).ToArray();
            Table t_Table = SdFiles.MakeTable("Recipes", 9, 3333, t_Values);
            t_Table.PlcName = "Oven";
            string t_File = SdFiles.Write(t_Dir, "DT.SD", SdFiles.DTFile(t_Table));

            List<SplitItem> t_Result = SdFiles.Convert(t_File, t_Dir, s => s.ResolveDTFile(), Dialogs.Ok, _errors);

            Assert.Empty(_errors);
            Assert.Equal("Recipes", t_Result.Single().Item.Name);
            Assert.Equal(t_Values.Select((v, i) => SdFiles.RowAsRead(i, v)), SdFiles.ReadRows(Path.Combine(t_Dir, "Oven_Recipes.usd")));

            // a small table: its one data block, whose short at offset 16 is 53, is not taken for a header
            Table t_Small = SdFiles.MakeTable("Pump", 7, 7002, -5, 6, 7);
            t_Small.PlcName = "South";
            SdFiles.Convert(SdFiles.Write(t_Dir, "DT2.SD", SdFiles.DTFile(t_Small)), t_Dir, s => s.ResolveDTFile(), Dialogs.Ok, _errors);
            Assert.Empty(_errors);
            Assert.Equal(new[] { SdFiles.RowAsRead(0, -5), SdFiles.RowAsRead(1, 6), SdFiles.RowAsRead(2, 7) }, SdFiles.ReadRows(Path.Combine(t_Dir, "South_Pump.usd")));

            // a data block whose short at offset 16 (data offset 12) is 492, which ends 2 bytes short of the block
            Table t_Odd = SdFiles.MakeTable("Valve", 7, 7003, 1, 2);
            // 0xEC and 0x01, low byte first, form 0x01EC = 492 at data offsets 12 and 13.
            t_Odd.Data[12] = 0xEC;
            t_Odd.Data[13] = 0x01;
            SdFiles.Convert(SdFiles.Write(t_Dir, "DT3.SD", SdFiles.DTFile(t_Odd)), t_Dir, s => s.ResolveDTFile(), Dialogs.Ok, _errors);
            Assert.Empty(_errors);
            // Without a PlcName the table goes to Unknown_Valve.usd; row 1 must still read back
            // its value 2.
            Assert.Equal(SdFiles.RowAsRead(1, 2), SdFiles.ReadRows(Path.Combine(t_Dir, "Unknown_Valve.usd"))[1]);
        }

        [Fact]
        public void AlarmsFileConvertsEachAlarmToARow()
        {
            string t_Dir = SdFiles.NewFolder();
            // the third alarm has an empty name
            string t_File = SdFiles.Write(t_Dir, "ALARMS.SD", SdFiles.AlarmsFile(12, "Mixer", 4, 17).Concat(SdFiles.AlarmBlock(12, "Mixer", 2, 9, "\0Pumps\0High\0")).ToArray());

            List<SplitItem> t_Result = SdFiles.Convert(t_File, t_Dir, s => s.ResolveAlarmsLogData(), Dialogs.Ok, _errors);

            Assert.Empty(_errors);
            // All three blocks carry unique number 12, so they make one SplitItem and one file,
            // Mixer_Alarms Log.usd.
            Assert.Equal(12u, t_Result.Single().Item.UniqueNumber);
            // Text expected in each of the last three time columns of every row.
            string t_Off = "00/00/2000 00:00:00";
            // Rows follow block order; column 4 is the alarm number and column 5 its name, empty
            // for the third alarm.
            Assert.Equal(new[] {
                new[] { "0", "High", "3", "Pumps", "4", "Alarm4", "21/09/2024 56:34:12", t_Off, t_Off, t_Off },
                new[] { "1", "High", "3", "Pumps", "17", "Alarm17", "21/09/2024 56:34:12", t_Off, t_Off, t_Off },
                new[] { "2", "High", "3", "Pumps", "9", "", "21/09/2024 56:34:12", t_Off, t_Off, t_Off } },
                SdFiles.ReadRows(Path.Combine(t_Dir, "Mixer_Alarms Log.usd")));
        }

        [Fact]
        public void IgnoredTableIsSkippedWithItsLaterRows()
        {
            string t_Dir = SdFiles.NewFolder();
            Table t_Speeds = SdFiles.MakeTable("Speeds", 7, 1111, 5);
            Table t_Temps = SdFiles.MakeTable("Temps", 7, 2222, 40, 41);
            List<byte> t_Content = new List<byte>(SdFiles.LogFile(t_Temps, 100));
            t_Content.AddRange(SdFiles.LogFile(t_Speeds, 100));
            string t_File = SdFiles.Write(t_Dir, "LOG.SD", t_Content.ToArray());

            // Cancels the frmFoundFileDialog that offers the Temps path and accepts the rest;
            // because of the cast, any other kind of form shown here would throw instead of being
            // answered.
            List<SplitItem> t_Result = SdFiles.Convert(t_File, t_Dir, s => s.ResolveLogFile(),
                f => f.DialogResult = ((frmFoundFileDialog)f).SavePath.Contains("Temps") ? DialogResult.Cancel : DialogResult.OK, _errors);

            // A cancelled table stays in the result with Ignore set, in file order, and no file is
            // written for it.
            Assert.Equal(new[] { true, false }, t_Result.Select(r => r.Ignore));
            Assert.Equal(new[] { "Unknown_Speeds.usd" }, Directory.GetFiles(t_Dir, "*.usd").Select(Path.GetFileName));
        }

        [Fact]
        public void OverwriteReplacesTheExistingFile()
        {
            string t_Dir = SdFiles.NewFolder();
            string t_File = SdFiles.Write(t_Dir, "LOG.SD", SdFiles.LogFile(SdFiles.MakeTable("Speeds", 7, 1111, 5, 6), 100));
            // This first run leaves Unknown_Speeds.usd holding rows 5 and 6.
            SdFiles.Convert(t_File, t_Dir, s => s.ResolveLogFile(), Dialogs.Ok, _errors);
            string t_Second = SdFiles.Write(t_Dir, "LOG2.SD", SdFiles.LogFile(SdFiles.MakeTable("Speeds", 7, 1111, 9), 100));

            SdFiles.Convert(t_Second, t_Dir, s => s.ResolveLogFile(), f =>
            {
                // On the file-exists dialog, Overwrite is checked and OK is clicked, so the old
                // rows are replaced and only 9 remains, as row 0.
                if (f is frmFileExistDlg)
                {
                    ((RadioButton)f.Controls["rbOverwrite"]).Checked = true;
                    ((Button)f.Controls["btnOK"]).PerformClick();
                }
                else
                {
                    Dialogs.Ok(f);
                }
            }, _errors);

            Assert.Equal(new[] { SdFiles.RowAsRead(0, 9) }, SdFiles.ReadRows(Path.Combine(t_Dir, "Unknown_Speeds.usd")));
        }

        [Fact]
        public void WrongOrCorruptFilesRaiseErrors()
        {
            string t_Dir = SdFiles.NewFolder();
            // an Alarms file given as a Log file: the kind is refused, nothing is made
            string t_Alarms = SdFiles.Write(t_Dir, "ALARMS.SD", SdFiles.AlarmsFile(12, "Mixer", 4));
            // The kind check fails, so the result is empty and one eET_Abort error is logged.
            Assert.Empty(SdFiles.Convert(t_Alarms, t_Dir, s => s.ResolveLogFile(), Dialogs.Ok, _errors));
            Assert.Equal(enErrorType.eET_Abort, _errors.Single().ErrorType);
            Assert.StartsWith("Invalid File.", _errors.Single().Message);

            // a block whose checksum fails is skipped, and the next one converted
            byte[] t_Content = SdFiles.AlarmsFile(12, "Mixer", 4, 5);
            // Byte 100 lies in the first 512-byte block, so only that block's checksum fails.
            t_Content[100]++;
            _errors.Clear();
            SdFiles.Convert(SdFiles.Write(t_Dir, "BAD.SD", t_Content), t_Dir, s => s.ResolveAlarmsLogData(), Dialogs.Ok, _errors);
            Assert.Equal(enErrorType.eET_Skip, _errors.Single().ErrorType);
            // Only the second alarm, 5, is written, in column 4, and the failed first block gives
            // one eET_Skip error.
            Assert.Equal("5", SdFiles.ReadRows(Path.Combine(t_Dir, "Mixer_Alarms Log.usd")).Single()[4]);

            // a wrong structure version stops the conversion, also of a later 5 MB chunk
            byte[] t_Big = new byte[10241 * 512];
            SdFiles.AlarmBlock(13, "Oven", 3, 4, "A\0G\0P\0").CopyTo(t_Big, 0);
            SdFiles.AlarmBlock(13, "Oven", 2, 5, "A\0G\0P\0").CopyTo(t_Big, 10240 * 512);
            _errors.Clear();
            Assert.Empty(SdFiles.Convert(SdFiles.Write(t_Dir, "BIG.SD", t_Big), t_Dir, s => s.ResolveAlarmsLogData(), Dialogs.Ok, _errors));
            // The mismatch is reported once, and nothing is returned, the later block included.
            Assert.Equal("Alarm Structure Version mismatch.", _errors.Single().Message);
        }

        [Fact]
        public void APlcNameAtTheEndOfABlockIsRead()
        {
            byte[] t_Block = new byte[512];
            System.Text.Encoding.ASCII.GetBytes("Press").CopyTo(t_Block, 491);
            // Offset 491 plus length 21 is 512, so the field ends on the block's last byte; the
            // zero bytes after Press do not appear in the result.
            Assert.Equal("Press", clsByteArrSrv.ByteArrToString(t_Block, 491, 21, true));
        }
    }
}
