/*
 * Works out where a setup wizard goes next: from the wizard style, the current page and a
 * direction, GetNextPageIndex picks the page to show, and IsLastPage says whether the current page
 * ends the chosen style's run of pages. The shared front pages (Welcome, Backup, Format,
 * StyleSelection) are handled by the no-style table. Each style table covers StyleSelection and
 * then its own file selector and resolver pages. A style table hands back the current page
 * unchanged for any page it has no rule for, and GetNextPageIndex takes that as the cue to try the
 * shared table. The class holds no state and every method is static.
 */
namespace SdTools
{
    internal class clsGlobals
    {
        /// <summary>
        /// Returns the page to move to, where pNext true means forward and false means back. When
        /// no move exists it returns pCurrIndex, for example Back on Welcome or Next on a resolver
        /// page.
        /// </summary>
        public static enPageIndex GetNextPageIndex(
            enWizardStyle pStyle,
            enPageIndex pCurrIndex,
            bool pNext)
        {
            // Starts at the current page, so a style value not matched below leaves it unchanged
            // and the shared table decides.
            enPageIndex NextIndex = pCurrIndex;

            switch (pStyle)
            {
                //-------------+
                // No Style    |
                //-------------+
                case enWizardStyle.eWS_Undefined:
                    NextIndex = prvGetNoStyleNextIndex(pCurrIndex, pNext);
                    break;

                //-------------+
                // Log To SD   |
                //-------------+
                case enWizardStyle.eWS_LogToSD:
                    NextIndex = prvGetLogToSDNextIndex(pCurrIndex, pNext);
                    break;

                //-------------+
                // Data Tables |
                // To SD       |
                //-------------+
                case enWizardStyle.eWS_DTtoSD:
                    NextIndex = prvGetDTtoSDNextIndex(pCurrIndex, pNext);
                    break;

                //-------------+
                // Alarms      |
                //-------------+
                case enWizardStyle.eWS_Alarms:
                    NextIndex = prvGetAlarmsNextIndex(pCurrIndex, pNext);
                    break;
            }

            // An unchanged index means the style table had no rule for this page, so the shared
            // table is tried. Example: LogToSD on Welcome with pNext true gets Welcome back from
            // prvGetLogToSDNextIndex, then Backup here. On a resolver page with pNext true, both
            // tables return it unchanged, so the wizard stays put. For eWS_Undefined this repeats
            // the call already made and gives the same result.
            if (NextIndex == pCurrIndex)
            {
                NextIndex = prvGetNoStyleNextIndex(pCurrIndex, pNext);
            }

            return NextIndex;
        }


        /// <summary>
        /// True only on the resolver page that ends the selected style's sequence. For
        /// eWS_Undefined, or any style not listed, Result keeps its false default, so a wizard with
        /// no style chosen never reports a last page.
        /// </summary>
        public static bool IsLastPage(
            enWizardStyle pStyle,
            enPageIndex pCurrIndex)
        {
            bool Result = false;

            switch (pStyle)
            {
                //-------------+
                // Log To SD   |
                //-------------+
                case enWizardStyle.eWS_LogToSD:
                    Result = pCurrIndex == enPageIndex.ePI_LogResolver;
                    break;

                //---------------------------+
                // Data Tables To SD card    |
                //---------------------------+
                case enWizardStyle.eWS_DTtoSD:
                    Result = pCurrIndex == enPageIndex.ePI_wizPageDTResolver;
                    break;

                //-------------+
                // Alarms      |
                //-------------+
                case enWizardStyle.eWS_Alarms:
                    Result = pCurrIndex == enPageIndex.ePI_AlarmResolver ;
                    break;
            }

            return Result;
        }

        /// <summary>
        /// Shared front pages run Welcome -&gt; Backup -&gt; Format -&gt; StyleSelection. Back from
        /// Welcome and Next from StyleSelection leave the page unchanged, and any page outside
        /// these four is returned as it is.
        /// </summary>
        private static enPageIndex prvGetNoStyleNextIndex(
            enPageIndex pCurrIndex,
            bool pNext)
        {

            enPageIndex NextIndex = pCurrIndex;

            switch (pCurrIndex)
            {
                //-----------------+
                // Welcome         |
                //-----------------+ 
                case enPageIndex.ePI_Welcome:
                    if (pNext)
                    {
                        NextIndex = enPageIndex.ePI_Backup;
                    }
                    break;

                //-----------------+
                // Backup          |
                //-----------------+ 
                case enPageIndex.ePI_Backup:
                    if (pNext)
                    {
                        NextIndex = enPageIndex.ePI_Format ;
                    }
                    else
                    {
                        NextIndex = enPageIndex.ePI_Welcome;
                    }

                    break;

                //-----------------+
                // Format          |
                //-----------------+ 
                case enPageIndex.ePI_Format:
                    if (pNext)
                    {
                        NextIndex = enPageIndex.ePI_StyleSelection;
                    }
                    else
                    {
                        NextIndex = enPageIndex.ePI_Backup ;
                    }

                    break;

                //-------------------+
                // StyleSelection    |
                //-------------------+ 
                case enPageIndex.ePI_StyleSelection:
                    // Next from StyleSelection has no shared target, because only the style tables
                    // move past it. With no style chosen, the wizard therefore stays on this page.
                    if (false == pNext)
                    {
                        NextIndex = enPageIndex.ePI_Format ;
                    }
                    break;
            }
            return NextIndex;
        }

        /// <summary>
        /// Log-to-SD sequence is StyleSelection -&gt; LogFileSelector -&gt; LogResolver. Back from
        /// StyleSelection goes to Format, which matches the shared table, so both paths agree.
        /// </summary>
        private static enPageIndex prvGetLogToSDNextIndex(
            enPageIndex pCurrIndex,
            bool pNext)
        {

            enPageIndex NextIndex = pCurrIndex;

            switch (pCurrIndex)
            {
                //-----------------+
                // StyleSelection  |
                //-----------------+ 
                case enPageIndex.ePI_StyleSelection:
                    if (pNext)
                    {
                        NextIndex = enPageIndex.ePI_LogFileSelector ;
                    }
                    else
                    {
                        NextIndex = enPageIndex.ePI_Format;
                    }
                    break;


                //-----------------+
                // LogFileSelection|
                //-----------------+ 
                case enPageIndex.ePI_LogFileSelector :
                    if (pNext)
                    {
                        NextIndex = enPageIndex.ePI_LogResolver;
                    }
                    else
                    {
                        NextIndex = enPageIndex.ePI_StyleSelection;
                    }
                    break;


                //-----------------+
                // Log Resolver    |
                //-----------------+ 
                case enPageIndex.ePI_LogResolver:
                    // Next from the resolver has no rule, so the page stays the same and
                    // GetNextPageIndex's fallback also leaves it unchanged. IsLastPage marks this
                    // page as the end of the sequence.
                    if (false == pNext)
                    {
                        NextIndex = enPageIndex.ePI_LogFileSelector  ;
                    }
                    break;

            }
            return NextIndex;
        }


        /// <summary>
        /// Data-tables sequence follows the same pattern as the log sequence: StyleSelection -&gt;
        /// wizPageDTFileSelector -&gt; wizPageDTResolver, with Back retracing the same steps.
        /// </summary>
        private static enPageIndex prvGetDTtoSDNextIndex(
            enPageIndex pCurrIndex,
            bool pNext)
        {

            enPageIndex NextIndex = pCurrIndex;

            switch (pCurrIndex)
            {
                //-----------------+
                // StyleSelection  |
                //-----------------+ 
                case enPageIndex.ePI_StyleSelection:
                    if (pNext)
                    {
                        NextIndex = enPageIndex.ePI_wizPageDTFileSelector  ;
                    }
                    else
                    {
                        NextIndex = enPageIndex.ePI_Format ;
                    }
                    break;


                //--------------------------+
                // Data Tables FileSelection|
                //--------------------------+ 
                case enPageIndex.ePI_wizPageDTFileSelector :
                    if (pNext)
                    {
                        NextIndex = enPageIndex.ePI_wizPageDTResolver;
                    }
                    else
                    {
                        NextIndex = enPageIndex.ePI_StyleSelection;
                    }
                    break;


                //-----------------+
                // Data Tables     |
                // Resolver        |
                //-----------------+ 
                case enPageIndex.ePI_wizPageDTResolver:
                    if (false == pNext)
                    {
                        NextIndex = enPageIndex.ePI_wizPageDTFileSelector;
                    }
                    break;

            }
            return NextIndex;
        }

        /// <summary>
        /// Alarms sequence is StyleSelection -&gt; AlarmsFileSelector -&gt; AlarmResolver. A page
        /// that belongs to another style's sequence comes back unchanged from this table and from
        /// the shared fallback, so the wizard does not move from it.
        /// </summary>
        private static enPageIndex prvGetAlarmsNextIndex(
          enPageIndex pCurrIndex,
          bool pNext)
        {

            enPageIndex NextIndex = pCurrIndex;

            switch (pCurrIndex)
            {
                //-----------------+
                // StyleSelection  |
                //-----------------+ 
                case enPageIndex.ePI_StyleSelection:
                    if (pNext)
                    {
                        NextIndex = enPageIndex.ePI_AlarmsFileSelector;
                    }
                    else
                    {
                        NextIndex = enPageIndex.ePI_Format;
                    }
                    break;


                //--------------------------+
                // Alarms FileSelection     |
                //--------------------------+ 
                case enPageIndex.ePI_AlarmsFileSelector:
                    if (pNext)
                    {
                        NextIndex = enPageIndex.ePI_AlarmResolver;
                    }
                    else
                    {
                        NextIndex = enPageIndex.ePI_StyleSelection;
                    }
                    break;


                //-----------------+
                // Alarms          |
                // Resolver        |
                //-----------------+ 
                case enPageIndex.ePI_AlarmResolver:
                    if (false == pNext)
                    {
                        NextIndex = enPageIndex.ePI_AlarmsFileSelector;
                    }
                    break;

            }
            return NextIndex;
        }

    }
}
