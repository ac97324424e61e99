/*
 * Shows the term held in `Global.dTitle` using the same flow as `ChosenTerm`, but with the `d*`
 * fields of `Global`, so this screen and the chosen-term screen track their terms separately.
 * `LoadData` queries rows by exact `Title`, fills the views from row `pos` and stores that row
 * back into `Global.d*`. `OnSeeAlsoClick` then either reloads here with the related term or opens
 * a web search. Unlike `ChosenTerm`, it checks for null and wraps the search branch in its own
 * `try`.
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
    public class DayTerm : Activity
    {
        /// <summary>
        /// Replaced by each `LoadData` call with the rows matching `title`.
        /// </summary>
        List<ALG> qu = new List<ALG>();

        string title = "";

        const string AdmobID = "ca-app-pub-0000000000000000/0000000000";

        /// <summary>
        /// Never assigned, so the first matching row is always the one shown.
        /// </summary>
        int pos;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.DayTerm);
            // Must be set before `LoadData`, which queries by `title`.
            title = Global.dTitle;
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
				case Resource.Id.action_home:
					GoHome();
					return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        void GoHome()
        {
            Intent intent = new Intent(this, typeof(NewHome));
            StartActivity(intent);
        }

        void LoadData()
        {
            string dbPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), ALG.dbaseName);

            var db = new SQLiteConnection(dbPath, true);

            TableQuery<ALG> table;
            var sttl = title;

            table = db.Table<ALG>();

            // Returns every row whose `Title` equals `sttl`; an empty result makes the `qu[pos]`
            // reads below throw.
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
			// Writing the shown row back means a see-also jump leaves `Global.d*` describing the
			// new term for the next click.
			Global.dTitle = qu[pos].Title;
			Global.dDef = qu[pos].Definition;
			Global.dNotes = qu[pos].Notes1;
			Global.dSeeAlso = qu[pos].SeeAlso;
        }

        void OnSeeAlsoClick(object sender, EventArgs e)
        {
            // The null check comes first, so a null see-also never reaches `Contains` here and
            // falls to the else branch.
            if (Global.dSeeAlso != null && Global.dSeeAlso != "" && !Global.dSeeAlso.Contains("v."))
            {
                try
                {
                    title = Global.dSeeAlso;
					// On success the screen redraws with the related term. If no row matches,
					// `LoadData` throws before updating `Global.dTitle`.
					LoadData();

                }
                catch
                {                    
					// Searches for the term still showing, because the failed load left
					// `Global.dTitle` unchanged.
					var uri = Android.Net.Uri.Parse("http://www.google.com/search?q=" + Global.dTitle + " law");
					var intent = new Intent(Intent.ActionView, uri);
					StartActivity(intent);
                }
            }
            else 
            {
                try
                {
                    // With a null `dSeeAlso`, this `Contains` throws and the catch below searches
                    // the title instead. With an empty one, it is false and the title is searched.
                    if (Global.dSeeAlso.Contains("v."))
                    {
                        var uri = Android.Net.Uri.Parse("http://www.google.com/search?q=" + Global.dSeeAlso + " law");
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                    else
                    {
                        var uri = Android.Net.Uri.Parse("http://www.google.com/search?q=" + Global.dTitle + " law");
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                }
                catch
                {
					// Same title search as the normal path, used when `dSeeAlso` is null.
					var uri = Android.Net.Uri.Parse("http://www.google.com/search?q=" + Global.dTitle + " law");
					var intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                }
            }

        }
    }
}
