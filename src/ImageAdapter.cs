/*
 * Supplies a `GridView` with 26 letter images, one per cell. Each cell is a square a quarter of
 * the screen width across. `GetView` indexes `thumbIds` by grid position, and `MainActivity` maps
 * the same position to a letter. Only the position matters, since items and ids are not used.
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Views;

namespace LawApp
{
	public class ImageAdapter : BaseAdapter
	{
        Context context;

        /// <summary>
        /// Order must match `MainActivity.alphabet`, because a tapped grid position is turned into
        /// a letter by that same index.
        /// </summary>
        int[] thumbIds = { 
                Resource.Drawable.A, Resource.Drawable.B, Resource.Drawable.C, Resource.Drawable.D,
                Resource.Drawable.E, Resource.Drawable.F, Resource.Drawable.G, Resource.Drawable.H, 
                Resource.Drawable.I, Resource.Drawable.J, Resource.Drawable.K, Resource.Drawable.L, Resource.Drawable.M,
                Resource.Drawable.N, Resource.Drawable.O, Resource.Drawable.P,
                Resource.Drawable.Q, Resource.Drawable.R, Resource.Drawable.S,
                Resource.Drawable.T, Resource.Drawable.U,
                Resource.Drawable.V, Resource.Drawable.W, Resource.Drawable.X, Resource.Drawable.Y,
                Resource.Drawable.Z
            
        };
		public ImageAdapter(Context c)
		{
		    context = c;
		}
		public override int Count
		{
			get
			{
				return thumbIds.Length;
			}
		}
		public override Java.Lang.Object GetItem(int position)
		{
        	// Returns no item and id 0 for every cell; clicks are resolved by position alone.
        	return null;
		}
		public override long GetItemId(int position)
		{
        	return 0;
		}
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
       		ImageView imageView;
        	if (convertView == null) {  // if it's not recycled, initialize some attributes
        	     imageView = new ImageView(context);
			     // Integer division by 4: a 1080-pixel-wide screen gives 270-pixel cells. If
			     // `Global.screenWidth` were still 0, the cells would be 0 by 0, which is why
			     // `MainActivity` sets it before attaching this adapter.
			     var s = Global.screenWidth/4;
                 imageView.LayoutParameters = new GridView.LayoutParams(s,s);
				 imageView.SetScaleType(ImageView.ScaleType.CenterCrop);
				 imageView.SetPadding(8, 8, 8, 8);
        	} 
            else 
            {
        	    // A recycled view keeps its size, scale type and padding, so only the image below
        	    // is changed.
        	    imageView = (ImageView)convertView;
        	}

        	imageView.SetImageResource(thumbIds[position]);
        	return imageView;
		 }
	}
}
