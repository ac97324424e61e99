/*
 * Home list of letter groups. `OnCreate` adds a banner ad, makes sure the database file exists and
 * tries to start `NotificationService`. It then reads every `Initials` row from the same database
 * and lists them through `NewHomeDataAdapter`. Tapping a row puts that row's letter into `Global`
 * as a browse query and opens `Results`. The search menu item opens `SearchPage` instead of the
 * dialog `MainActivity` uses.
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
using Android.Content.PM;
using SQLite;
using Android.Gms.Ads;
using Newtonsoft.Json;

namespace LawApp
{
    [Activity(Label = "Legal and Law Terms", MainLauncher = false, Icon = "@drawable/new_hammer", Theme = "@android:style/Theme.Holo.Light")]
    public class NewHome : ListActivity
    {
        /// <summary>
        /// Filled once in `OnCreate`. List positions index into it because the adapter is given
        /// this same list.
        /// </summary>
        List<Initials> qu = new List<Initials>();
        const string AdmobID = "ca-app-pub-0000000000000000/0000000000";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.legalAndLaw);

            // admob banner text
            AdView Banner_Ad;
            // The banner is built in code and appended to `linearLayout1` at runtime, not declared
            // in the layout.
            Banner_Ad = new AdView(this);
            Banner_Ad.AdSize = AdSize.SmartBanner;
            Banner_Ad.AdUnitId = AdmobID;
            AdRequest.Builder ad_request = new AdRequest.Builder();
            Banner_Ad.LoadAd(ad_request.Build());
            LinearLayout Ad_layout = FindViewById<LinearLayout>(Resource.Id.linearLayout1);
            Ad_layout.AddView(Banner_Ad);

            // create database
            CreateDatabase();

            // load notification service
            try
            {
                // An empty catch means a failure to start the service does not stop the home
                // screen from loading.
                StartService(new Intent(this, typeof(NotificationService)));
            }
            catch
            { };

            // runner
            string dbPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), ALG.dbaseName);
            // The query below needs the copied file, so `CreateDatabase` has to run first.
            var db = new SQLiteConnection(dbPath, true);
            TableQuery<Initials> table;
            table = db.Table<Initials>();
            // Reads every row of the table sqlite-net maps to `Initials`, in the order the
            // database returns them.
            qu = table.ToList();

            // The adapter receives the same list, so a row's position maps straight to
            // `qu[position]` in `OnListItemClick`.
            ListAdapter = new NewHomeDataAdapter(this, qu);
        }


        protected override void OnListItemClick(ListView l, View v, int position, long id)
        {
            // The row's letter becomes the query, with the same browse flags
            // `MainActivity.OnQReport` sets.
            Global.searchQuery = qu[position].letter;
            Global.searchForTerm = false;
            Global.weAreReturningAll = true;
            Global.weAreSearching = false;

            Intent intent = new Intent(this, typeof(Results));
            StartActivity(intent);
        }


        public void CreateDatabase()
        {
            FileAccessHelper.GetLocalFilePath(ALG.dbaseName);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.legalAndLaw, menu);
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
                case Resource.Id.action_search:
					FreeSearch();
					return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        void FreeSearch()
        {
            // Search here goes to a separate page rather than the input dialog used in
            // `MainActivity`.
            Intent intent = new Intent(this, typeof(SearchPage));
            StartActivity(intent);
        }

    }

    /// <summary>
    /// One row per letter group. `letter` is both the browse query and the name of a drawable,
    /// `fromto` is the row's label and `count` is shown as the number of terms.
    /// </summary>
    public class Initials
    {
        [JsonProperty(PropertyName = "letter")]
        public string letter { get; set; }

        [JsonProperty(PropertyName = "fromto")]
        public string fromto { get; set; }

        [JsonProperty(PropertyName = "count")]
        public int count { get; set; }
    }

    public class NewHomeDataAdapter : BaseAdapter<Initials>
    {
        List<Initials> items;
        Activity context;
        /// <summary>
        /// Holds the caller's list by reference, so `qu` in `NewHome` and the adapter's rows stay
        /// the same objects.
        /// </summary>
        public NewHomeDataAdapter(Activity context, List<Initials> items) : base()
        {
            this.context = context;
            this.items = items;
        }


        public override long GetItemId(int position)
        {
            return position;
        }
        public override Initials this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            var view = convertView; // re-use an existing view, if one is available

            if (view == null) // otherwise create a new one
                view = context.LayoutInflater.Inflate(Resource.Layout.newHomeLayout, null);

            view.FindViewById<TextView>(Resource.Id.tvTitle).Text = item.fromto;
            // A count of 42 shows "Number of terms: 42".
            view.FindViewById<TextView>(Resource.Id.tvMessage).Text = "Number of terms: " + item.count.ToString();

            try
            {
                string s = item.letter;
                // Uses reflection to find the static field on `Resource.Drawable` named exactly
                // like `letter`: "B" gives `Resource.Drawable.B`. If no such field exists,
                // `GetField` returns null, `GetValue` throws, and the catch shows the A image.
                int id = (int)typeof(Resource.Drawable).GetField(s).GetValue(null);
                view.FindViewById<ImageView>(Resource.Id.imageView1).SetImageResource(id);
            }
            catch
            {
                // Every row still gets an image, even when its letter has no matching drawable.
                view.FindViewById<ImageView>(Resource.Id.imageView1).SetImageResource(Resource.Drawable.A);
            }

            return view;
        }
    }
}
