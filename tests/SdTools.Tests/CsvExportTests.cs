/*
 * Exports a .usd file to CSV through clsCSVwriter.ExportTo and checks the report, the error and
 * the lines written. UsdReader writes the test table with clsSdObjUtil and opens it for reading.
 * Export answers the export's forms through Dialogs and compares the returned error's message,
 * which is null when none is expected.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SdTools.Tests
{
    public class CsvExportTests
    {
        /// <summary>
        /// A .usd file of the test table, as the converter writes it.
        /// </summary>
        private static clsSdObjects UsdReader(string pDir, params short[] pValues)
        {
            string t_Path = Path.Combine(pDir, "Speeds.usd");
            clsSdObjUtil t_Util = new clsSdObjUtil();
            t_Util.CreateSdObject(t_Path, SdFiles.MakeTable("Speeds", 7, 1111, pValues));
            // The write session is ended before the same path is opened for reading.
            t_Util.StopWriteSession();
            clsSdObjects t_Reader = new clsSdObjects(t_Path);
            Assert.True(t_Reader.InitForReadOp());
            return t_Reader;
        }

        private static enExportReport Export(clsSdObjects pReader, string pCsv, System.Action<Form> pAnswer, string pError = null)
        {
            using (new Dialogs(pAnswer))
            using (Form t_Owner = new Form())
            {
                Error t_Err;
                enExportReport t_Report = new clsCSVwriter().ExportTo(pCsv, pReader, t_Owner, out t_Err);
                Assert.Equal(pError, t_Err?.Message);
                return t_Report;
            }
        }

        [Fact]
        public void ExportWritesTheHeaderAndEveryRow()
        {
            string t_Dir = SdFiles.NewFolder();
            string t_Csv = Path.Combine(t_Dir, "out.csv");
            using (clsSdObjects t_Reader = UsdReader(t_Dir, 5, -3))
            {
                // The first export writes the file checked below. The second reuses the reader and
                // writes to /dev/full, where every write fails for lack of space, so it gives
                // eER_Error with that message.
                Assert.Equal(enExportReport.eER_NoError, Export(t_Reader, t_Csv, Dialogs.Ok));
                // a write that fails on the way is the export's error
                Assert.Equal(enExportReport.eER_Error, Export(t_Reader, "/dev/full", Dialogs.Ok, "Disk full. Path /dev/full"));
            }
            Assert.Equal(new[] { "Row # ,Speed (Integer),Pos (Long; 2),Label (String; 8)", "0,5,50; -5,r5", "1,-3,-30; 3,r-3" },
                File.ReadAllLines(t_Csv));
        }

        [Fact]
        public void OverTheRowLimitARangeIsPickedOrTheExportCancelled()
        {
            string t_Dir = SdFiles.NewFolder();
            string t_Csv = Path.Combine(t_Dir, "out.csv");
            // ushort.MaxValue - 1 = 65534 rows is over the row limit, so the export asks for a
            // range.
            using (clsSdObjects t_Reader = UsdReader(t_Dir, new short[ushort.MaxValue - 1]))
            {
                // Cancelling every form cancels the export, and no file is created.
                Assert.Equal(enExportReport.eER_Canceled, Export(t_Reader, t_Csv, f => f.DialogResult = DialogResult.Cancel));
                Assert.False(File.Exists(t_Csv));

                Assert.Equal(enExportReport.eER_NoError, Export(t_Reader, t_Csv, f =>
                {
                    if (f is frmBoundsRetriever)
                    {
                        ((NumericUpDown)f.Controls["numStartRow"]).Value = 65000;
                        // Starting at row 65000 leaves 65534 - 65000 = 534 rows, the count the
                        // dialog offers.
                        Assert.Equal(534, ((frmBoundsRetriever)f).Count);
                        ((NumericUpDown)f.Controls["numCount"]).Value = 2;
                        Dialogs.Ok(f);
                    }
                    else
                    {
                        f.DialogResult = DialogResult.Yes;
                    }
                }));
            }
            // Only the two rows picked follow the header, numbered from 65000.
            Assert.Equal(new[] { "65000,0,0; 0,r0", "65001,0,0; 0,r0" }, File.ReadAllLines(t_Csv).Skip(1));
        }
    }
}
