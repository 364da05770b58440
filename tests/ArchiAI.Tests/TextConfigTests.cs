/*
 * Checks that the English quick-start prompts mention their building-type labels and share no
 * entry with the advanced-mode style prompts.
 */
using System.Linq;
using norvelio.Data;
using Xunit;

namespace ArchiAI.Tests
{
    public class TextConfigTests
    {
        [Fact]
        public void English_quick_start_prompts_follow_the_building_type_labels()
        {
            TextConfig english = TextConfigInitial.EnglishTextConfig;

            // EasyModeSelect shows _easyModePrompts[i] for template i, labelled _fastMode1 to _fastMode6.
            Assert.Contains(english._fastMode1.ToLower(), english._easyModePrompts[0]);
            Assert.Contains(english._fastMode3.ToLower(), english._easyModePrompts[2]);
            // Intersect compares whole strings, so only exact duplicates fail this.
            Assert.Empty(english._easyModePrompts.Intersect(english._advanceModeStylePrompts));
        }
    }
}
