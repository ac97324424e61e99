/*
 * Collects a search phrase and the fields to search in (term, meaning, notes) from three
 * checkboxes. On submit it writes these choices into Global and starts Results, which reads them
 * back to build its query. The values travel only through Global, so their order matters: every
 * flag is set before the activity starts.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Util;

using Android.Gms.Ads;



namespace LawApp
{
    [Activity(Label = "Legal and Law Terms Search", Theme = "@android:style/Theme.Holo.Light", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/new_hammer")]
    public class SearchPage : Activity
    {


        private const string AdmobID = "ca-app-pub-0000000000000000/0000000000";

        protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			this.SetContentView(Resource.Layout.freeSearch);


            var chkTerm = this.FindViewById<CheckBox>(Resource.Id.chkFindTerm);
            var chkMeaning = this.FindViewById<CheckBox>(Resource.Id.chkFindMeaning);
            var chkNotes = this.FindViewById<CheckBox>(Resource.Id.chkFindNotes);
            var input = this.FindViewById<EditText>(Resource.Id.txtInput);
            var submit = FindViewById<Button>(Resource.Id.btnSubmission);


            // This button leaves the search form and opens NewHome.
            FindViewById<Button>(Resource.Id.btnAddQuick).Click += (sender, args) =>
            {
               
                        StartActivity(typeof(NewHome));
                  
            };


            submit.Click += delegate
            {


                if (input.Text != null)
                {

                    // If no box is ticked, nothing happens, so Results never receives a text
                    // search with all three field flags false.
                    if ((chkTerm.Checked == true) || (chkMeaning.Checked == true) || (chkNotes.Checked == true))
                    {
                        String query = input.Text;
                        Global.weAreSearching = true;
                        // Cleared because Results checks weAreReturningAll before weAreSearching,
                        // and a leftover true would hide this search.
                        Global.weAreReturningAll = false;

                        // Each flag is set in both branches, so a value from an earlier search
                        // cannot carry over.
                        if (chkTerm.Checked == true)
                        {
                            Global.searchForTerm = true;
                        }
                        else
                        {
                            Global.searchForTerm = false;
                        }

                        if (chkMeaning.Checked == true)
                        {
                            Global.searchForMeaning = true;
                        }
                        else
                        {
                            Global.searchForMeaning = false;
                        }


                        if (chkNotes.Checked == true)
                        {
                            Global.searchForNotes = true;
                        }
                        else
                        {
                            Global.searchForNotes = false;
                        }

                        // The query is stored as typed, and Results upper-cases both sides when it
                        // compares.
                        Global.searchQuery = query;

                        StartActivity(typeof(Results));
                    }


                }

            };








        }






       





    }
}
