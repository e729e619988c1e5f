using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SdTools.Tests
{
    public class ConverterTests
    {
        private readonly List<Error> _errors = new List<Error>();
        private readonly List<string> _added = new List<string>();

        /// <summary>
        /// Runs one conversion as wizPageLogResolver joins Splitter and clsSdObjUtil.
        /// </summary>
        private List<SplitItem> Convert(string pFile, string pTarget, System.Action<Splitter> pResolve, System.Action<Form> pAnswer)
        {
            using (Dialogs t_Dialogs = new Dialogs(pAnswer))
            using (Form t_Owner = new Form())
            {
                Splitter t_Splitter = new Splitter();
                t_Splitter.OnIncreaseProgressBar += delegate { };
                t_Splitter.OnAddFile += delegate (string pPath, Table pTable) { _added.Add(pPath); };
                t_Splitter.RaiseErrorFunc = delegate (Error pErr) { _errors.Add(pErr); };
                t_Splitter.OwnerForm = t_Owner;
                t_Splitter.SdObjUtility = new clsSdObjUtil();
                t_Splitter.TargetPath = pTarget;
                t_Splitter.FileToProcess = pFile;
                pResolve(t_Splitter);
                return t_Splitter.Result;
            }
        }

        [Fact]
        public void LogFileConvertsToOneUsdFilePerTableAndAppendsASecondFile()
        {
            string t_Dir = SdFiles.NewFolder();
            Table t_Speeds = SdFiles.MakeTable("Speeds", 7, 1111, 5, -3);
            t_Speeds.PlcName = "Press";
            Table t_Temps = SdFiles.MakeTable("Temps", 7, 2222, 40);
            t_Temps.PlcName = "Press";
            List<byte> t_Content = new List<byte>(SdFiles.LogFile(t_Speeds, 101));
            t_Content.AddRange(SdFiles.LogFile(t_Temps, 101));
            string t_File = SdFiles.Write(t_Dir, "LOG.SD", t_Content.ToArray());

            List<SplitItem> t_Result = Convert(t_File, t_Dir, s => s.ResolveLogFile(), Dialogs.Ok);

            Assert.Empty(_errors);
            Assert.Equal(2, t_Result.Count);
            string t_SpeedsPath = Path.Combine(t_Dir, "Press_Speeds.usd");
            Assert.Equal(new[] { t_SpeedsPath, Path.Combine(t_Dir, "Press_Temps.usd") }, t_Result.Select(r => r.SavePath.Replace('\\', '/')));
            List<string[]> t_Rows = SdFiles.ReadRows(t_SpeedsPath);
            Assert.Equal(new[] { SdFiles.RowAsRead(0, 5), SdFiles.RowAsRead(1, -3) }, t_Rows);
            Assert.Equal(new[] { SdFiles.RowAsRead(0, 40) }, SdFiles.ReadRows(Path.Combine(t_Dir, "Press_Temps.usd")));

            // a second card file of the same table appends to the existing .usd
            Table t_More = SdFiles.MakeTable("Speeds", 7, 1111, 9);
            t_More.PlcName = "Press";
            string t_Second = SdFiles.Write(t_Dir, "LOG2.SD", SdFiles.LogFile(t_More, 101));
            Convert(t_Second, t_Dir, s => s.ResolveLogFile(), Dialogs.Ok);
            Assert.Equal(new[] { SdFiles.RowAsRead(0, 5), SdFiles.RowAsRead(1, -3), SdFiles.RowAsRead(2, 9) }, SdFiles.ReadRows(t_SpeedsPath));
        }
    }
}
