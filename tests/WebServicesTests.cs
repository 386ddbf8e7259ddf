using System.IO;
using System.Xml.Linq;
using Xunit;

namespace MyDuneVideo.Tests
{
    [Collection("Program")]
    public class WebServicesTests
    {
        readonly ProgramFixture Program;
        public WebServicesTests(ProgramFixture Program) { this.Program = Program; }

        [Fact]
        public void AnUpdateIsReportedOnlyWhenTheServedVersionDiffers()
        {
            FrmMain Main = Program.Main;
            string Info = Path.Combine(Program.WebData, "MyDuneVideo_Install", "InfoLastVersion.txt"), Same = File.ReadAllText(Info);
            // The fixture serves the program's own assembly version, so no update is reported at
            // first.
            Assert.False(WebUpdate.WebUpdate.Updateavailable());
            try
            {
                // The served line holds version, description and link separated by |; the $ stays
                // inside the description as served.
                File.WriteAllText(Info, "Version 9.8.7.6|Faster$Smaller|http://example.org/setup");
                Assert.True(WebUpdate.WebUpdate.Updateavailable());
                Assert.Equal("Version 9.8.7.6", WebUpdate.WebUpdate.Infos_UpDate.Version);
                Assert.Equal("Faster$Smaller", WebUpdate.WebUpdate.Infos_UpDate.Description);
                Assert.Equal("http://example.org/setup", WebUpdate.WebUpdate.Infos_UpDate.Link);
            }
            finally
            {
                File.WriteAllText(Info, Same);
            }
        }

        [Fact]
        public void AnUntranslatedStringInFrenchIsTranslatedAndKept()
        {
            FrmMain Main = Program.Main;
            // Trad translates into the current language, so FR selects the French store and
            // LanguageFR.xml.
            Dico.Language = "FR";
            try
            {
                // "Movie trailer" is in the server's store; "Select all" only in the machine translator's glossary.
                Assert.Equal("Bande-annonce", Dico.Trad("Movie trailer"));
                Assert.Equal("Tout sélectionner", Dico.Trad("Select all"));
                // Both translations must be kept in the local LanguageFR.xml, each element holding
                // the English text in Original and the French as its value.
                XElement Kept = XElement.Load(Path.Combine(Init.FolderLanguages, "LanguageFR.xml"));
                Assert.Contains(Kept.Elements(), E => (string)E.Attribute("Original") == "Movie trailer" && E.Value == "Bande-annonce");
                Assert.Contains(Kept.Elements(), E => (string)E.Attribute("Original") == "Select all" && E.Value == "Tout sélectionner");
                // The machine-translated string must also now be in the server's translations.xml,
                // with i as the English text and o as the French.
                Assert.Contains(XElement.Load(Path.Combine(Program.WebData, "translations.xml")).Elements(), E => (string)E.Attribute("i") == "Select all" && (string)E.Attribute("o") == "Tout sélectionner");
            }
            finally
            {
                Dico.Language = "EN";
            }
        }
    }
}
