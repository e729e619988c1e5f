/*
 * Checks the SD time-to-fill calculator by setting its check boxes, size choice and interval
 * boxes, then reading the days, hours, minutes and seconds labels. TypeInterval runs a box's
 * Validating and Validated handlers in turn after setting its text, as leaving the box would. Each
 * result follows from the card size divided by the combined bytes per second of the checked
 * sources.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

namespace SdTools.Tests
{
    public class SdCalcTests
    {
        private static Control Find(Form pForm, string pName)
        {
            // The search includes nested controls, and the first match is taken.
            return pForm.Controls.Find(pName, true)[0];
        }

        /// <summary>
        /// Types an interval as the user does: the text, then the box's validation on leaving it.
        /// </summary>
        private static void TypeInterval(Form pForm, string pBox, string pText)
        {
            Control t_Box = Find(pForm, pBox);
            t_Box.Text = pText;
            Dialogs.Call(pForm, pBox + "_Validating", t_Box, new CancelEventArgs());
            Dialogs.Call(pForm, pBox + "_Validated", t_Box, System.EventArgs.Empty);
        }

        private static string Shown(Form pForm)
        {
            return string.Join(" ", Find(pForm, "lblDaysVal").Text, Find(pForm, "lblHoursVal").Text,
                Find(pForm, "lblMinutesVal").Text, Find(pForm, "lblSecondsVal").Text);
        }

        [Fact]
        public void TimeToFillCountsTheCheckedSourcesOnly()
        {
            using (frmSdCalc t_Calc = new frmSdCalc())
            {
                ((CheckBox)Find(t_Calc, "chkLog")).Checked = true;
                TypeInterval(t_Calc, "txtLogInterval", "1");
                // 0.5 GB at 512 bytes a second
                Assert.Equal("12 3 16 16", Shown(t_Calc));

                ((CheckBox)Find(t_Calc, "chkAlarmHist")).Checked = true;
                TypeInterval(t_Calc, "txtAHistInterval", "2");
                // The combined rate is about 768 bytes a second, and 536870912 / 768 truncates to
                // 699050 s, which is 8 d 2 h 10 m 50 s.
                Assert.Equal("8 2 10 50", Shown(t_Calc));

                ((CheckBox)Find(t_Calc, "chkLog")).Checked = false;
                ((ComboBox)Find(t_Calc, "cboSdSize")).SelectedIndex = 1;
                // Only the alarm history at 256 bytes a second remains, and size index 1 doubles
                // the card. 1073741824 / 256 = 4194304 s, which is 48 d 13 h 5 m 4 s.
                Assert.Equal("48 13 5 4", Shown(t_Calc));

                // text that is no number keeps the last interval
                TypeInterval(t_Calc, "txtAHistInterval", "soon");
                Assert.Equal("2", Find(t_Calc, "txtAHistInterval").Text);
            }
        }
    }
}
