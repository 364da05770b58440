/*
 * Holds the prompt shown to the user and the active text configuration, Chinese by default.
 */
namespace norvelio.Data
{
    public class ShowData
    {
        public string fakePrompt { get; set; }

        public TextConfig myTextConfig { get; set; } = TextConfigInitial.ChineseTextConfig;
    }
}
