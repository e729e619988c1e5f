using System.Windows.Forms;

namespace SdTools
{
    /// <summary>
    /// The Alarms style's last page: the Log page's work on an Alarms file.
    /// </summary>
    public class wizPageAlarmsResolver : wizPageLogResolver
    {
        public wizPageAlarmsResolver(Form pOwner)
            : base(pOwner)
        {
        }

        public override enWizardStyle Style
        {
            get { return enWizardStyle.eWS_Alarms; }
        }

        public override string FormCaption
        { get { return "Evteria Convert SD Alarms file Wizard"; } }

        private protected override void prvResolveFile(Splitter pSplitter)
        {
            pSplitter.ResolveAlarmsLogData();
        }
    }
}
