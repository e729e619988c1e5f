/*
 * Tests the wizard's page order and the Hebrew text reordering. Walk follows
 * clsGlobals.GetNextPageIndex from a starting page, forward or back, until it returns the page it
 * was given. Each wizard style is checked against the fixed forward path and its exact reverse.
 * The clsBidi tests check run reversal, how a string's Hebrew content is classified, and per-line
 * conversion.
 */
using System.Collections.Generic;
using Xunit;

namespace SdTools.Tests
{
    public class PageOrderAndBidiTests
    {
        private static List<enPageIndex> Walk(enWizardStyle pStyle, enPageIndex pFrom, bool pNext)
        {
            List<enPageIndex> t_Pages = new List<enPageIndex> { pFrom };
            enPageIndex t_Next;
            // A page whose next index is itself marks the end of the walk. That page is the last
            // one listed.
            while ((t_Next = clsGlobals.GetNextPageIndex(pStyle, t_Pages[t_Pages.Count - 1], pNext)) != t_Pages[t_Pages.Count - 1])
            {
                t_Pages.Add(t_Next);
            }
            return t_Pages;
        }

        [Theory]
        [InlineData(enWizardStyle.eWS_LogToSD, enPageIndex.ePI_LogFileSelector, enPageIndex.ePI_LogResolver)]
        [InlineData(enWizardStyle.eWS_DTtoSD, enPageIndex.ePI_wizPageDTFileSelector, enPageIndex.ePI_wizPageDTResolver)]
        [InlineData(enWizardStyle.eWS_Alarms, enPageIndex.ePI_AlarmsFileSelector, enPageIndex.ePI_AlarmResolver)]
        public void EachStyleRunsFromWelcomeToItsResolverAndBack(enWizardStyle pStyle, enPageIndex pFile, enPageIndex pResolver)
        {
            // Every style shares the same first four pages. It then goes through its own file
            // selector to its own resolver.
            enPageIndex[] t_Forward = { enPageIndex.ePI_Welcome, enPageIndex.ePI_Backup, enPageIndex.ePI_Format,
                enPageIndex.ePI_StyleSelection, pFile, pResolver };
            Assert.Equal(t_Forward, Walk(pStyle, enPageIndex.ePI_Welcome, true).ToArray());
            // Walking back from the resolver must retrace the forward path exactly.
            System.Array.Reverse(t_Forward);
            Assert.Equal(t_Forward, Walk(pStyle, pResolver, false).ToArray());
            Assert.True(clsGlobals.IsLastPage(pStyle, pResolver));
            Assert.False(clsGlobals.IsLastPage(pStyle, pFile));
        }

        [Fact]
        public void WithoutAStyleTheWizardStopsOnTheStylePage()
        {
            // With no style chosen, the walk ends at the style page: index 3, four pages in all.
            Assert.Equal(enPageIndex.ePI_StyleSelection, Walk(enWizardStyle.eWS_Undefined, enPageIndex.ePI_Welcome, true)[3]);
            Assert.Equal(4, Walk(enWizardStyle.eWS_Undefined, enPageIndex.ePI_Welcome, true).Count);
            Assert.False(clsGlobals.IsLastPage(enWizardStyle.eWS_Undefined, enPageIndex.ePI_LogResolver));
        }

        [Fact]
        public void HebrewRunsAreReversedAndLatinKeepsItsPlace()
        {
            clsBidi t_Bidi = new clsBidi();
            // Only the Hebrew run is reversed character by character: alef, space, bet-gimel
            // becomes gimel-bet, space, alef. The Latin text and ", 12" stay where they were.
            Assert.Equal("ab \u05D2\u05D1 \u05D0, 12", t_Bidi.RearrangeHebrewInString("ab \u05D0 \u05D1\u05D2, 12"));
            Assert.Equal("plain text", t_Bidi.RearrangeHebrewInString("plain text"));
            // Punctuation alone leaves a string classed as only Hebrew, while a Latin letter makes
            // it mixed.
            Assert.Equal(clsBidi.enHebrewProps.eHP_OnlyHebrew, t_Bidi.GetStringHebrewProps("\u05D0\u05D1!?"));
            Assert.Equal(clsBidi.enHebrewProps.eHP_MixedHebrew, t_Bidi.GetStringHebrewProps("\u05D0 x"));
            // each line on its own; a Hebrew segment is reversed with its brackets mirrored
            Assert.Equal("world \u05D1\u05D0\n(\u05D2)", t_Bidi.ConvertHebString("\u05D0\u05D1 world\n(\u05D2)"));
        }
    }
}
