/*
 * A grid of letters that starts a browse. `OnCreate` makes sure the database file exists, records
 * the screen width for `ImageAdapter` and attaches that adapter. Tapping a letter sets `Global`
 * for a browse by that letter and opens `Results`. The search menu item asks for text in a dialog
 * and opens `Results` with term-search flags. Nothing here queries the database directly.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content.PM;

namespace LawApp
{
	[Activity(Label = "Legal and Law Terms", MainLauncher = false, Icon = "@drawable/new_hammer", Theme = "@android:style/Theme.Holo.Light", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : Activity
    {
        /// <summary>
        /// Indexed by grid position in `OnQReport`, so its order has to match
        /// `ImageAdapter.thumbIds`.
        /// </summary>
        string[] alphabet = {"A", "B","C", "D","E", "F", "G","H", "I","J", "K", "L", "M", "N", "O","P", "Q", "R", "S", "T", "U","V", "W", "X", "Y", "Z" };
        const string AdmobID = "ca-app-pub-0000000000000000/0000000000";

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Main);
            // Copies the database before any screen started from here can query it.
            CreateDatabase();
            // Must run before the adapter is attached, because `ImageAdapter.GetView` sizes cells
            // from this value.
            Global.screenWidth = Resources.DisplayMetrics.WidthPixels;
            var gridview = FindViewById<GridView>(Resource.Id.gridView1);
            gridview.Adapter = new ImageAdapter(this);
            gridview.ItemClick += OnQReport;
        }

        public void CreateDatabase()
        {
            // The returned path is ignored; this call only triggers the one-time copy.
            FileAccessHelper.GetLocalFilePath(ALG.dbaseName);
        }

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.legalAndLaw, menu);
            // Id 0 matches `case 0` in `OnOptionsItemSelected`.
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

        private void FreeSearch()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);

            alert.SetTitle("Search for term");

            var input = new EditText(this);
            input.Hint = "Partial terms acceptable";
            alert.SetView(input);

            alert.SetPositiveButton("Go", (s, ev) => 
            {
                // Only a null `Text` is rejected; any other value, including an empty one, starts
                // the search.
                if (input.Text != null)
                {
                    // All five fields are set, so flags left over from an earlier letter browse or
                    // search do not change this text search.
                    Global.searchQuery = input.Text;
                    Global.searchForTerm = true;
                    Global.searchForMeaning = false;
                    Global.searchForNotes = false;
                    Global.weAreSearching = true;
                    Global.weAreReturningAll = false;
                    Intent intent = new Intent(this, typeof(Results));
                    StartActivity(intent);
                }
               
            });
            alert.SetNegativeButton("Cancel", (s, ev) => { });

            alert.Show();

        }

        void OnQReport(object sender, AdapterView.ItemClickEventArgs args)
        {
            // Maps the tapped cell to its letter: position 2 gives "C", which becomes the query.
            string c = alphabet[args.Position];
            Global.searchQuery = c;
            Global.searchForTerm = false;
            // `weAreReturningAll` true with `weAreSearching` false marks a browse by letter rather
            // than a text search.
            Global.weAreReturningAll = true;
            Global.weAreSearching = false;
            Toast.MakeText(this, c, ToastLength.Short).Show();
            Intent intent = new Intent(this, typeof(Results));
            StartActivity(intent);
        }
	}
}
