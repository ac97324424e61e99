/*
 * Shows the list of terms that match the search stored in Global, drawing rows from the ALG table
 * of the SQLite database in the personal folder. OnCreate sets the layout, appends an ad banner
 * and then calls LoadData. LoadData reads the flags and query that the search page wrote into
 * Global, runs one query per chosen field, merges the results, sorts them by title and binds them
 * to a DataAdapter. A tap on a row copies that row's fields back into Global and opens ChosenTerm.
 * The Global values must therefore be set before this activity starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.IO;
using Android.Content;

using Android.Gms.Ads;

using Java.Lang;


namespace LawApp
{
    [Activity(Label = "Legal and Law Terms", Theme = "@android:style/Theme.Holo.Light", Icon = "@drawable/new_hammer")]
    public class Results : ListActivity
    {

        /// <summary>
        /// qu, qu2 and qu3 hold the matches from separate fields. quMerged is the list given to the
        /// adapter and the list OnListItemClick indexes, so both must be the same list in the same
        /// order.
        /// </summary>
        List<ALG> qu = new List<ALG>();
        List<ALG> qu2 = new List<ALG>();
        List<ALG> qu3 = new List<ALG>();
        List<ALG> quMerged = new List<ALG>();

        private const string AdmobID = "ca-app-pub-0000000000000000/0000000000";


        private DateTime dtPaused;
        private bool hasPaused;

        protected override void OnCreate(Bundle bundle)
        {
            // setup the activity


            base.OnCreate(bundle);
            SetContentView(Resource.Layout.results);

            // The banner is built in code and added to mainLayout after SetContentView, so it sits
            // after the views from the results layout.
            AdView ad = new AdView(this);
            ad.AdSize = AdSize.SmartBanner;
            ad.AdUnitId = AdmobID;

            AdRequest request = new AdRequest.Builder().Build();

            ad.LoadAd(request);

            var layout = FindViewById<LinearLayout>(Resource.Id.mainLayout);

            layout.AddView(ad);

            // Data loads only after the layout exists, because LoadData writes the count into
            // textView1.
            LoadData();

        }



        protected override void OnPause()
        {
            base.OnPause();


        }



        protected override void OnResume()
        {
            base.OnResume();


        }




        private void LoadData()
        {

            // get the path to the sql database
            var documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);


            // The database file name comes from ALG.dbaseName and is opened in the personal
            // folder.
            var dbPath = Path.Combine(documentsPath, LawApp.ALG.dbaseName);

            // The "return all" mode is checked first, so SearchPage must clear weAreReturningAll
            // when it starts a text search. If neither flag is true, nothing is loaded and the
            // list stays empty.
            if (Global.weAreReturningAll == true)
            {

                try
                {

                    var db = new SQLite.SQLiteConnection(dbPath);

                    var table = db.Table<ALG>();



                    // In this mode searchQuery is compared for equality with Status, not searched
                    // as a substring of any field.
                    qu = (from a in table where a.Status == Global.searchQuery select a).ToList();


                    // A single query cannot return the same row twice, so this branch sorts
                    // without removing duplicates.
                    qu = qu.OrderBy(a => a.Title).ToList();

                    // This copies the reference, so quMerged and qu are the same list object.
                    quMerged = qu;


                    ListAdapter = new DataAdapter(this, quMerged);


                    int popCount = quMerged.Count;
                    FindViewById<TextView>(Resource.Id.textView1).Text = "Terms found: " + popCount.ToString();


                    // When nothing matches, a dialog appears, and its OK button finishes this
                    // activity so the user goes back to the previous screen.
                    if (quMerged.Count == 0)
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                        builder.SetTitle("Sorry, we couldn't find any terms.");
                        builder.SetMessage("Don't worry through, we're constantly updating the database with new terms so please try again later");
                        builder.SetPositiveButton("OK", (senderAlert, args) => { Finish(); });
                        builder.Show();
                    }

                }
                catch
                {

                }

            }

            else if (Global.weAreSearching == true)
            {
                try
                {

                    // open the database, grab everything from the ALG table
                    var db = new SQLite.SQLiteConnection(dbPath);

                    //  load the query and store results in qu

                    var table = db.Table<ALG>();

                    // The branch depends on which checkboxes were ticked. With term ticked, there
                    // are four sub-cases by meaning and notes. Otherwise meaning is tried, then
                    // notes. If all three are false, quMerged keeps its earlier contents.
                    if (Global.searchForTerm == true)
                    {
                        if ((Global.searchForMeaning == false) && (Global.searchForNotes == false))
                        {
                            // Both sides are upper-cased, so the substring match ignores case. For
                            // example, "lien" finds a title "Mechanic's Lien".
                            qu = (from a in table where a.Title.ToUpper().Contains(Global.searchQuery.ToUpper()) select a).ToList();
                            quMerged = qu;
                        }
                        else if ((Global.searchForMeaning == true) && (Global.searchForNotes == false))
                        {
                            qu = (from a in table where a.Title.ToUpper().Contains(Global.searchQuery.ToUpper()) select a).ToList();
                            qu2 = (from a in table where a.Definition.ToUpper().Contains(Global.searchQuery.ToUpper()) select a).ToList();
                            // Concat keeps duplicates. A row whose title and definition both
                            // contain the query appears twice here until the grouping step below
                            // removes one.
                            quMerged = qu.Concat(qu2).ToList();
                        }
                        else if ((Global.searchForMeaning == false) && (Global.searchForNotes == true))
                        {
                            qu = (from a in table where a.Title.ToUpper().Contains(Global.searchQuery.ToUpper()) select a).ToList();
                            qu2 = (from a in table where a.Notes1.ToUpper().Contains(Global.searchQuery.ToUpper()) select a).ToList();
                            quMerged = qu.Concat(qu2).ToList();
                        }
                        else if ((Global.searchForMeaning == true) && (Global.searchForNotes == true))
                        {
                            qu = (from a in table where a.Title.ToUpper().Contains(Global.searchQuery.ToUpper()) select a).ToList();
                            qu2 = (from a in table where a.Definition.ToUpper().Contains(Global.searchQuery.ToUpper()) select a).ToList();
                            qu3 = (from a in table where a.Notes1.ToUpper().Contains(Global.searchQuery.ToUpper()) select a).ToList();
                            quMerged = qu.Concat(qu2).Concat(qu3).ToList();
                        }

                    }
                    else if (Global.searchForMeaning == true)
                    {
                        if (Global.searchForNotes == false)
                        {
                            qu = (from a in table where a.Definition.ToUpper().Contains(Global.searchQuery.ToUpper()) select a).ToList();
                            quMerged = qu;
                        }
                        else if (Global.searchForNotes == true)
                        {
                            qu = (from a in table where a.Definition.ToUpper().Contains(Global.searchQuery.ToUpper()) select a).ToList();
                            qu2 = (from a in table where a.Notes1.ToUpper().Contains(Global.searchQuery.ToUpper()) select a).ToList();
                            quMerged = qu.Concat(qu2).ToList();
                        }
                    }
                    else if (Global.searchForNotes == true)
                    {
                        qu = (from a in table where a.Notes1.ToUpper().Contains(Global.searchQuery.ToUpper()) select a).ToList();
                        quMerged = qu;
                    }






                    // Grouping by id keeps the first copy of each row. For example, if the row
                    // with id 7 matched in both title and notes, two entries become one.
                    quMerged = (quMerged.GroupBy(a => a.id).Select(a => a.First())).ToList();
                    // The sort comes after de-duplication, so the list order follows Title no
                    // matter which field matched.
                    quMerged = quMerged.OrderBy(a => a.Title).ToList();

                    ListAdapter = new DataAdapter(this, quMerged);


                    int popCount = quMerged.Count;
                    // For example, three matches for "lien" show "3 results containing 'lien'".
                    FindViewById<TextView>(Resource.Id.textView1).Text = popCount.ToString() + " results containing '" + Global.searchQuery + "'";

                    if (quMerged.Count == 0)
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                        builder.SetTitle("Sorry, we couldn't find any terms.");
                        builder.SetMessage("Don't worry through, we're constantly updating the database with new terms so please try again later");
                        builder.SetPositiveButton("OK", (senderAlert, args) => { Finish(); });
                        builder.Show();
                    }

                }
                catch
                {

                }

            }


        }


        /// <summary>
        /// The About item is added in code with item id 0, group 0 and order 0, next to the items
        /// from the results menu resource.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);

            MenuInflater.Inflate(Resource.Menu.results, menu);
            menu.Add(0, 0, 0, "About this app");

            return true;
        }


        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            switch (item.ItemId)
            {
                case Resource.Id.returnToSearch:
                    // NewHome starts without finishing this activity, so Back can return to these
                    // results.
                    StartActivity(typeof(NewHome));
                    return true;
                // This case matches the About item added in OnCreateOptionsMenu.
                case 0:
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);

                    alert.SetTitle(Global.aboutAppTitle);
                    alert.SetMessage(Global.aboutAppMessage);
                    // The OK handler disposes the builder once the dialog is acknowledged.
                    alert.SetPositiveButton("OK", (senderAlert, args) => { alert.Dispose(); });

                    alert.Show();


                    return true;
                default:
                    return base.OnOptionsItemSelected(item);

            }


        }


        /// <summary>
        /// Does the same as the returnToSearch menu item.
        /// </summary>
        private void GoHome()
        {
            StartActivity(typeof(NewHome));
        }

        protected override void OnListItemClick(ListView l, View v, int position, long id)
        {
            // position is the position of the item clicked in the list

            ALG item = quMerged[position];
            // The chosen row goes to ChosenTerm through Global static fields instead of intent
            // extras, so they must be set before StartActivity.
            Global.sTitle = item.Title;
            Global.sDef = item.Definition;
            Global.sNotes = item.Notes1;
            Global.sSeeAlso = item.SeeAlso;
            StartActivity(typeof(ChosenTerm));
        }
    }
}
