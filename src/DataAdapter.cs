/*
 * Binds a list of `ALG` rows to a list view. Each row inflates `Layout1` and shows the term's
 * `Title` and `Definition`.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using SQLite;

namespace LawApp
{
	public class DataAdapter : BaseAdapter<ALG>
	{
		List<ALG> items;
		Activity context;
		/// <summary>
		/// Keeps a reference to the caller's list, not a copy, so `Count` and the rows follow that
		/// list.
		/// </summary>
		public DataAdapter(Activity context, List<ALG> items)
			: base()
		{
			this.context = context;
			this.items = items;
		}
		public override long GetItemId(int position)
		{
			// The position itself serves as the id; rows have no separate key here.
			return position;
		}
		public override ALG this[int position]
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
				view = context.LayoutInflater.Inflate(Resource.Layout.Layout1, null);

			// Both fields are set on every call, so a recycled view never keeps the previous row's
			// text.
			view.FindViewById<TextView>(Resource.Id.tvTitle).Text = item.Title;
			view.FindViewById<TextView>(Resource.Id.tvMessage).Text = item.Definition;

			return view;
		}
	}
}
