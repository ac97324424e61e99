/*
 * Drives the app through the Device Phone: it launches on a data folder, takes text commands such
 * as "item N", "tap id", "type id text", "menu", "dialog", "back" and "open Activity", and returns
 * the screen as text. A screen names its activity in parentheses, shows list rows as "[n] ..." and
 * reports side effects on "toast:", "dialog:" and "browser:" lines. Most tests launch on a fresh
 * temp folder. Some tests write the static Global fields directly before opening a screen, and
 * that state outlives the test.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Device;
using Xunit;

// The app's state is static, as on Android: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LawApp.Tests
{
    // Each test drives the app as a user does on the console phone: launch, then commands.
    public class JobTests
    {
        // Launches the app on a data folder (a fresh one when none is named). As on the device, nothing waits
        // for the term-of-the-day service's endless timer (xunit would, under its own context).
        static Phone Start(string folder, out string screen)
        {
            // Set before the Phone is built and launched, so async work the app starts during
            // Launch sees no synchronization context.
            SynchronizationContext.SetSynchronizationContext(null);
            var phone = new Phone(folder);
            screen = phone.Launch();
            return phone;
        }

        /// <summary>
        /// Each call makes a new temp folder, so the database is set up afresh and the first launch
        /// reports an update.
        /// </summary>
        static Phone Start() => Start(Directory.CreateTempSubdirectory("lawapp").FullName, out _);

        // The first texts of a screen's list rows, in order.
        static string Titles(string screen) => string.Join(", ", Regex.Matches(screen, "\\[\\d+\\] \"([^\"]*)\"").Select(m => m.Groups[1].Value));

        // On SearchPage: types the text, ticks the boxes and submits.
        static string Search(Phone phone, string text, string boxes)
        {
            phone.Run("type txtInput " + text);
            // An empty string gives no taps, which is how a search with no boxes ticked is made.
            foreach (var box in boxes.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
                phone.Run("tap " + box);
            return phone.Run("tap btnSubmission");
        }

        [Fact]
        public void StartListsTheLettersAndTellsTheDatabaseVersion()
        {
            // The same folder is launched twice, so the second launch reads the version stored by
            // the first.
            var folder = Directory.CreateTempSubdirectory("lawapp").FullName;
            Start(folder, out var first);
            Assert.Contains("(NewHome)", first);
            // Home rows show the letter's image as @A, then the range of titles and the count.
            Assert.Contains("[0] @A \"Acquittal to Arbitration\" \"Number of terms: 4\"", first);
            Assert.Contains("[2] @C \"Caveat emptor to Custody\" \"Number of terms: 3\"", first);
            Assert.Contains("toast: Database updated to version 1.5", first);
            Start(folder, out var later);
            Assert.Contains("toast: Database version is 1.5.", later);
        }

        [Fact]
        public void ALettersTermsAreListedByTitleAndATermIsShown()
        {
            var phone = Start();
            // Rows are counted from 0, so "item 1" opens letter B.
            var results = phone.Run("item 1");
            Assert.Contains("textView1 TextView \"Terms found: 3\"", results);
            Assert.Equal("Bail, Breach of contract, Burden of proof", Titles(results));
            // On the results list "item 1" picks the second title, Breach of contract.
            var term = phone.Run("item 1");
            Assert.Contains("tvChosenTitle TextView \"Breach of contract\"", term);
            Assert.Contains("tvChosenMeaning TextView \"Failure by a party to a contract to do what the contract requires of it.\"", term);
            Assert.Contains("tvChosenNotes TextView \"The injured party may claim damages.\"", term);
            // A term with no see-also labels the button "GOOGLE: " plus its title in upper case.
            Assert.Contains("btChosenSeeAlso Button \"GOOGLE: BREACH OF CONTRACT\"", term);
        }

        // Letter row, term row, the see-also button's label and what tapping it gives.
        [Theory]
        [InlineData(0, 0, "SEE ALSO: APPEAL", "tvChosenTitle TextView \"Appeal\"")]
        [InlineData(0, 3, "SEE ALSO: MEDIATION", "browser: http://www.google.com/search?q=Arbitration law")]
        [InlineData(1, 2, "SEE ALSO: WOOLMINGTON V. DPP", "browser: http://www.google.com/search?q=Woolmington v. DPP law")]
        [InlineData(1, 0, "GOOGLE: BAIL", "browser: http://www.google.com/search?q=Bail law")]
        public void SeeAlsoShowsTheTermInItsPlaceOrSearchesTheWeb(int letter, int term, string button, string shown)
        {
            // Acquittal (0,0) has Appeal as its see-also, and Appeal is shown as a term.
            // Arbitration (0,3) names Mediation, yet the browser searches for "Arbitration law",
            // the title of the term being shown.
            var phone = Start();
            phone.Run("item " + letter);
            Assert.Contains(button, phone.Run("item " + term));
            Assert.Contains(shown, phone.Run("tap btChosenSeeAlso"));
        }

        [Fact]
        public void MenusShowAboutAndGoHome()
        {
            var phone = Start();
            // Menu items appear as id then quoted title. An item without an id shows 0 and can be
            // chosen by title or by "0".
            Assert.Contains("menu: action_search \"Search\", 0 \"About this app\"", phone.Run("menu"));
            Assert.Contains("dialog: About Legal and Law Terms | Published by AlteTo Ltd", phone.Run("menu About this app"));
            Assert.DoesNotContain("dialog:", phone.Run("dialog Ok"));
            phone.Run("item 2");
            Assert.Contains("dialog: About Legal and Law Terms", phone.Run("menu 0"));
            phone.Run("dialog OK");
            phone.Run("item 0");
            // Going home keeps ChosenTerm and Results on the back stack, as the two backs show.
            Assert.Contains("(NewHome)", phone.Run("menu action_home"));
            Assert.Contains("(ChosenTerm)", phone.Run("back"));
            Assert.Contains("(Results)", phone.Run("back"));
            // On Results, returnToSearch leads to NewHome, not to SearchPage.
            Assert.Contains("(NewHome)", phone.Run("menu returnToSearch"));
        }

        // The search's boxes: titles, meanings, notes, or all merged with one row a term, by title.
        [Theory]
        [InlineData("chkFindTerm", "1 results containing 'court'", "Contempt of court")]
        [InlineData("chkFindMeaning", "4 results containing 'court'", "Acquittal, Appeal, Arbitration, Contempt of court")]
        [InlineData("chkFindNotes", "2 results containing 'court'", "Affidavit, Bail")]
        [InlineData("chkFindTerm chkFindMeaning chkFindNotes", "6 results containing 'court'", "Acquittal, Affidavit, Appeal, Arbitration, Bail, Contempt of court")]
        public void SearchFindsTheTextInTheCheckedFields(string boxes, string count, string titles)
        {
            // In the all-boxes case, the title, meaning and notes matches (1, 4 and 2) give 6
            // rows, not 7, because Contempt of court matches in both title and meaning and is
            // listed once.
            var phone = Start();
            phone.Run("menu action_search");
            var results = Search(phone, "court", boxes);
            Assert.Contains("textView1 TextView \"" + count + "\"", results);
            Assert.Equal(titles, Titles(results));
        }

        [Fact]
        public void SearchWithoutABoxDoesNothingAndNothingFoundSaysSorry()
        {
            var phone = Start();
            // The search menu item can be reached by its title as well as by action_search.
            Assert.Contains("(SearchPage)", phone.Run("menu Search"));
            // With no box ticked, submitting leaves SearchPage in place and shows no dialog.
            Assert.Contains("(SearchPage)", Search(phone, "court", ""));
            var none = Search(phone, "nowhere", "chkFindTerm");
            Assert.Contains("dialog: Sorry, we couldn't find any terms.", none);
            Assert.Contains("(SearchPage)", phone.Run("dialog OK"));
            // btnAddQuick returns to the home list.
            Assert.Contains("(NewHome)", phone.Run("tap btnAddQuick"));
        }

        // The service sets the day's term in Global, then its notification's intent opens DayTerm.
        [Fact]
        public void TheTermOfTheDayIsShownWithItsSeeAlsoAndMenu()
        {
            var phone = Start();
            // Written before the screen opens, because DayTerm takes its term from this static
            // field.
            Global.dTitle = "Burden of proof";
            var day = phone.Run("open DayTerm");
            Assert.Contains("tvChosenTitle TextView \"Burden of proof\"", day);
            Assert.Contains("tvChosenNotes TextView \"In criminal cases the prosecution carries the burden of proof.\"", day);
            Assert.Contains("btChosenSeeAlso Button \"SEE ALSO: WOOLMINGTON V. DPP\"", day);
            Assert.Contains("browser: http://www.google.com/search?q=Woolmington v. DPP law", phone.Run("tap btChosenSeeAlso"));
            Assert.Contains("dialog: About Legal and Law Terms", phone.Run("menu About this app"));
            phone.Run("dialog Ok");
            Assert.Contains("(NewHome)", phone.Run("menu action_home"));
        }

        [Fact]
        public void TheAlphabetGridOpensALetterAndSearchesTitles()
        {
            var phone = Start();
            var grid = phone.Run("open MainActivity");
            // The grid holds one cell per letter, A at 0 to Z at 25, each 270x270.
            Assert.Contains("[1] @B 270x270", grid);
            Assert.Contains("[16] @Q 270x270", grid);
            Assert.Contains("[25] @Z 270x270", grid);
            var letter = phone.Run("item 2");
            Assert.Contains("toast: C", letter);
            Assert.Equal("Caveat emptor, Contempt of court, Custody", Titles(letter));
            phone.Run("back");
            // Z has no terms, so the sorry dialog appears, and OK leaves the grid showing.
            Assert.Contains("dialog: Sorry, we couldn't find any terms.", phone.Run("item 25"));
            Assert.Contains("(MainActivity)", phone.Run("dialog OK"));
            // These static flags are not reset here, so they stay set for any later test.
            Global.searchForMeaning = Global.searchForNotes = true;
            phone.Run("menu action_search");
            phone.Run("type dialog OF");
            var titles = phone.Run("dialog Go");
            // The count line quotes the text as it was typed, 'OF'.
            Assert.Contains("textView1 TextView \"3 results containing 'OF'\"", titles);
            Assert.Equal("Breach of contract, Burden of proof, Contempt of court", Titles(titles));
        }

        [Fact]
        public void ThePhraseScreenShowsFourPhrasesOfTheLetter()
        {
            var phrases = Start().Run("open PhraseResultsClass letter=B");
            // The pattern accepts any of background_01 to background_04 behind a phrase.
            Assert.Matches("\\[0\\] \"B-Phrase One\" on @background_0[1-4]", phrases);
            Assert.Matches("\\[3\\] \"B-Phrase Four\" on @background_0[1-4]", phrases);
        }

        [Fact]
        public void TheAboutScreenOpens()
        {
            // A screen's header line gives its name and its activity in parentheses.
            Assert.Contains("== About (About) ==", Start().Run("open About"));
        }
    }
}
