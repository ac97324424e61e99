/*
 * Shows one term chosen on another screen. `OnCreate` copies `Global.sTitle` into `title`, and
 * `LoadData` queries the database for rows with that exact `Title`. It then fills two text views,
 * the notes view and the button from the row at `pos`, and writes that row back into the
 * `Global.s*` fields. `OnSeeAlsoClick` reads those fields back. It either reloads this same screen
 * with the related term or opens a web search. `Global` is static state shared by every activity
 * in the process, and `About` only shows a layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Gms.Ads;
using SQLite;

namespace LawApp
{
	[Activity(Label = "Legal and Law Terms", Icon = "@drawable/new_hammer", Theme = "@android:style/Theme.Holo.Light")]
    public class ChosenTerm : Activity
    {
        /// <summary>
        /// Rebuilt by every `LoadData` call, so it only holds the matches for the current title.
        /// </summary>
        List<ALG> qu = new List<ALG>();

        string title = "";
        const string AdmobID = "ca-app-pub-0000000000000000/0000000000";

        /// <summary>
        /// Index into `qu` of the row shown. It is never assigned, so it stays 0 and the first
        /// matching row is displayed.
        /// </summary>
        int pos;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ChosenTerm);
            // `LoadData` queries by the `title` field, so the title has to be copied in before the
            // call.
            title = Global.sTitle;
            LoadData();
            FindViewById<Button>(Resource.Id.btChosenSeeAlso).Click += OnSeeAlsoClick;
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.termMenu, menu);
            // Item id 0 is the "About" entry, matched by `case 0` below. Ids from `termMenu` must
            // not be 0, or they would open this dialog.
            menu.Add(0, 0, 0, "About this app");
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case 0:

                    AlertDialog.Builder alert = new AlertDialog.Builder(this);

                    alert.SetTitle(Global.aboutAppTitle);
                    alert.SetMessage(Global.aboutAppMessage);
                    alert.SetPositiveButton("Ok", (senderAlert, args) =>
                    {
                        alert.Dispose();
                    });
                    alert.Show();
					return true;
                // Comes from the inflated `termMenu`.
                case Resource.Id.action_home:
					GoHome();
					return true;
            }
            return base.OnOptionsItemSelected(item);
        }

		void GoHome()
		{
            // Starts a new `NewHome` on top of this screen without finishing this one, so Back
            // returns here.
            Intent intent = new Intent(this, typeof(NewHome));
			StartActivity(intent);
		}

        void LoadData()
        {
            // Must resolve to the same file that `FileAccessHelper.GetLocalFilePath` copied: the
            // Personal folder plus `ALG.dbaseName`.
            string dbPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), ALG.dbaseName);

            var db = new SQLiteConnection(dbPath, true);

            TableQuery<ALG> table;
            var sttl = title;

            table = db.Table<ALG>();

            // sqlite-net turns the `Where` lambda into SQL on `Title`, and `Take` adds a limit
            // high enough to return every match. `ToList` runs the query. With no match, `qu` is
            // empty and the `qu[pos]` reads below throw.
            qu = table.Where(a => a.Title == sttl).Take(1000000000).ToList();

            FindViewById<TextView>(Resource.Id.tvChosenTitle).Text = qu[pos].Title;
            FindViewById<TextView>(Resource.Id.tvChosenMeaning).Text = qu[pos].Definition;
            FindViewById<TextView>(Resource.Id.tvChosenNotes).Text = qu[pos].Notes1;
            if (qu[pos].SeeAlso != "")
            {
                FindViewById<Button>(Resource.Id.btChosenSeeAlso).Text = "SEE ALSO: " + qu[pos].SeeAlso.ToUpper();
            }
            else
            {
                FindViewById<Button>(Resource.Id.btChosenSeeAlso).Text = "GOOGLE: " + qu[pos].Title.ToUpper();
            }
			// Saving the shown row lets `OnSeeAlsoClick` act on the current term. After a see-also
			// jump, these fields describe the new term, not the first one.
			Global.sTitle = qu[pos].Title;
			Global.sDef = qu[pos].Definition;
			Global.sNotes = qu[pos].Notes1;
			Global.sSeeAlso = qu[pos].SeeAlso;
        }

        void OnSeeAlsoClick(object sender, EventArgs e)
        {
            // Three branches. A see-also value without "v." is loaded in place as another term. A
            // value containing "v." is never looked up and goes straight to a web search. An empty
            // value searches the web for the title.
            if (Global.sSeeAlso != "" && !Global.sSeeAlso.Contains("v."))
            {
                try
                {
                    // Replacing `title` before `LoadData` makes the query use the related term; on
                    // success the same activity redraws with it.
                    title = Global.sSeeAlso;
					LoadData();

                }
                catch
                {                    
					// Reached when `LoadData` throws, for example when no row has the see-also
					// title and `qu[pos]` is out of range. That failure happens before
					// `Global.sTitle` is reassigned, so this searches for the term that was
					// showing; a title "Tort" gives the query "Tort law".
					var uri = Android.Net.Uri.Parse("http://www.google.com/search?q=" + Global.sTitle + " law");
					var intent = new Intent(Intent.ActionView, uri);
					StartActivity(intent);
                }
            }
            else if (Global.sSeeAlso.Contains("v."))
            {
                var uri = Android.Net.Uri.Parse("http://www.google.com/search?q=" + Global.sSeeAlso + " law");
                var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            }
            else
            {
				var uri = Android.Net.Uri.Parse("http://www.google.com/search?q=" + Global.sTitle + " law");
				var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            }

        }
    }

	/// <summary>
	/// Only inflates the `About` layout; no menu or data.
	/// </summary>
	[Activity(Label = "About")]
	public class About : Activity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.About);
		}
	}

    /// <summary>
    /// Static fields shared across activities. The `s*` fields belong to `ChosenTerm`, the `d*`
    /// fields to `DayTerm`, and the search fields are set by `MainActivity` and `NewHome` before
    /// they start `Results`.
    /// </summary>
    internal class Global
    {
        public Global()
        {
        }
        /// <summary>
        /// Set by `MainActivity.OnCreate` and divided by 4 in `ImageAdapter`; it stays 0 until
        /// then.
        /// </summary>
        public static int screenWidth = 0;
        public static string sTitle = null;
		public static string sDef = null;
		public static string sNotes = null;
		public static string sSeeAlso = null;
		public static string dTitle = null;
		public static string dDef = null;
		public static string dNotes = null;
		public static string dSeeAlso = null;
		public static string searchQuery = null;

		/// <summary>
		/// These flags and `searchQuery` are always written together before `Results` is started;
		/// they select a letter browse or a text search.
		/// </summary>
		public static bool weAreSearching = false;
		public static bool weAreReturningAll = false;

		public static bool searchForTerm = false;
		public static bool searchForMeaning = false;
		public static bool searchForNotes = false;

		public static string aboutAppTitle = "About Legal and Law Terms";
		/// <summary>
		/// The version text here is separate from `ALG.dbaseVersion`, so both need changing
		/// together.
		/// </summary>
		public static string aboutAppMessage = "Published by AlteTo Ltd\nWeb: http://www.alteto.example\nEmail: team@alteto.example\nTwitter: @team_alteto\nDatabase version: 1.5\nCopyright AlteTo Ltd 2018";
    }
}
