/*
 * Drives the SD formatter form the way a user does and checks what ends up on disk. Format shows
 * the form, fills in the drive and label boxes, and runs the Format click handler. Meanwhile a
 * Dialogs timer answers every modal box with Yes and records its text. The texts gather in _seen,
 * so a test can count how many dialogs all its Format calls showed. The resulting folders are
 * compared with clsFormatter.SdFolders.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorriVia;
using Xunit;

namespace SdTools.Tests
{
    public class FormatterTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this list starts empty per test and adds
        /// up across every Format call within it.
        /// </summary>
        private readonly List<string> _seen = new List<string>();

        /// <summary>
        /// Types the drive into the formatter form and clicks Format, confirming with Yes; returns
        /// what the form tells.
        /// </summary>
        private string Format(string pDrive)
        {
            // Setting DialogResult on a modal form closes it. Yes therefore both accepts a
            // confirmation and dismisses a message box.
            using (Dialogs t_Dialogs = new Dialogs(f => f.DialogResult = DialogResult.Yes))
            using (frmFormatSDTool t_Form = new frmFormatSDTool())
            {
                t_Form.Show();
                t_Form.Controls["cmbDrive"].Text = pDrive;
                t_Form.Controls["txtLabel"].Text = "CARD";
                // The handler is invoked through reflection with a null sender and null args. Any
                // dialog it opens runs its own modal loop, which is where the timer ticks and
                // answers it.
                Dialogs.Call(t_Form, "btnFormat_Click", null, null);
                _seen.AddRange(t_Dialogs.Seen);
                // The status text is read before the using blocks dispose the form.
                return t_Form.Controls["lblStatus"].Text;
            }
        }

        [Fact]
        public void FormatEmptiesTheCardAndMakesItsFolders()
        {
            string t_Dir = SdFiles.NewFolder();
            SdFiles.Write(t_Dir, "LOG.SD", new byte[10]);
            Directory.CreateDirectory(Path.Combine(t_Dir, "OLD"));
            SdFiles.Write(Path.Combine(t_Dir, "OLD"), "A.SD", new byte[10]);

            // The card holds a loose file and a subfolder with a file in it. After formatting,
            // neither may remain.
            Assert.Equal("Format done.", Format(t_Dir));

            Assert.Empty(Directory.GetFiles(t_Dir));
            // Only the folder names in SdFolders may be left, so OLD must have been removed. Both
            // sides are sorted because GetDirectories does not promise an order.
            Assert.Equal(clsFormatter.SdFolders.OrderBy(d => d), Directory.GetDirectories(t_Dir).Select(Path.GetFileName).OrderBy(d => d));
            // Exactly one dialog appeared over the whole successful format: the confirmation that
            // was answered Yes.
            Assert.Single(_seen);
        }

        [Fact]
        public void MissingFolderFailsAndNoDriveFormatsNothing()
        {
            Assert.Equal("Format failed.", Format(Path.Combine(SdFiles.NewFolder(), "NONE")));
            // no drive: only the message, no confirmation and no format
            Assert.Equal("", Format(""));
            // Two dialogs over both calls. The empty drive shows only its message, so the missing
            // folder accounts for the other one.
            Assert.Equal(2, _seen.Count);
        }
    }
}
