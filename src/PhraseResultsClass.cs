/*
 * This activity shows a grid of four fixed phrase labels, each prefixed with the letter from the
 * "letter" intent extra. Its adapter builds each cell as a white-text TextView and picks its
 * background at random when the view is first created. Recycled views keep their earlier
 * background and only get new text.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SQLite;

namespace LawApp
{
	[Activity (Label = "LawApp - Phrase Results", MainLauncher = false, Icon="@drawable/icon", Theme="@android:style/Theme.Holo.Light")]			
	public class PhraseResultsClass : Activity
	{

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.PhraseResult);

			var letter = Intent.GetStringExtra ("letter");

			var gridview = FindViewById<GridView> (Resource.Id.gridView1);
			// Set the adapter
			gridview.Adapter = new PhraseResultsClassTextAdapter(this,letter);
			gridview.ItemClick+= delegate(object sender, AdapterView.ItemClickEventArgs args) {
			};

		}

	}

	internal class PhraseResultsClassTextAdapter : BaseAdapter
	{
		Context context;

		// Set Phrases
		string[] phrases ={
			"Phrase One",
			"Phrase Two",
			"Phrase Three",
			"Phrase Four"
		};

		string currLetter = "";

		int[] thumbIds = {
			Resource.Drawable.background_01,
			Resource.Drawable.background_02,
			Resource.Drawable.background_03,
			Resource.Drawable.background_04
		};

		/// <summary>
		/// letter is stored as given; if the extra is missing it is null, and the concatenation in
		/// GetView prints it as empty text.
		/// </summary>
		public PhraseResultsClassTextAdapter(Context c, string letter) {
			test ();
			context = c; 
			currLetter = letter; 
		}

		public void test() {

		}

		/// <summary>
		/// The grid size comes from the phrases array alone, so there are four cells whatever the
		/// letter.
		/// </summary>
		public override int Count {
			get { return phrases.Length; }
		}

		public override Java.Lang.Object GetItem (int position) {		
			return null;
		}

		public override long GetItemId (int position) {
			return 0;
		}

		public override View GetView (int position, View convertView, ViewGroup parent) {
			var textview = (TextView)convertView;

			if (convertView == null) {

			Random rnd = new Random();
			// Next(1, 40) returns 1 to 39, so the last range holds nine values; for example, 25
			// falls in 21 to 30 and picks background_03.
			int term = rnd.Next(1, 40);
			int index = 0;
			if(term>=1 && term<=10){ index=0; }
			if(term>=11 && term<=20){ index=1; }
			if(term>=21 && term<=30){ index=2; }
			if(term>=31 && term<=40){ index=3; }
				textview = new TextView (context);
				textview.LayoutParameters = new AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, 255);
				textview.SetTextColor (Android.Graphics.Color.White);
				textview.TextSize = 20f;
				textview.SetPadding (10, 10, 10, 100);
				textview.SetBackgroundResource(thumbIds[index]);
			}

			else {
				textview = (TextView)convertView;
			}

			// With letter "A", position 0 shows "A-Phrase One".
			textview.Text = currLetter + "-"+ phrases[position];
			return textview;
	}
}

}
