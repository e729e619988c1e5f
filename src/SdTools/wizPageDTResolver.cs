using System.Windows.Forms;

namespace SdTools
{
    /// <summary>
    /// The Data Tables style's last page: the Log page's work on a Data Tables file.
    /// </summary>
    public class wizPageDTResolver : wizPageLogResolver
    {
        public wizPageDTResolver(Form pOwner)
            : base(pOwner)
        {
        }

        public override enWizardStyle Style
        {
            get { return enWizardStyle.eWS_DTtoSD; }
        }

        public override string FormCaption
        { get { return "Evteria Convert SD Data Tables file Wizard"; } }

        private protected override void prvResolveFile(Splitter pSplitter)
        {
            pSplitter.ResolveDTFile();
        }
    }
}
