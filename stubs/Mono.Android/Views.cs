// Stand-in for Android.Views and Android.Widget of Xamarin.Android (Mono.Android): the views that
// the app's layouts hold, adapters, menus and toasts. Layouts and menus are read by the Host.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        internal string Background;

        public View(Context context) { }

        public int Id { get; set; } = -1;
        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public event EventHandler Click;

        /// <summary>
        /// Always returns true, even with no Click handler. Android's PerformClick returns false
        /// when no listener was called.
        /// </summary>
        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Does nothing in this stub, unlike Android, which sets the view's padding.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom) { }

        public void SetBackgroundResource(int resid) { Background = Host.Drawable(resid); }

        public virtual View FindViewById(int id) => Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public void AddView(View child) => Children.Add(child);

        public override View FindViewById(int id) => base.FindViewById(id) ?? Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);

        public class LayoutParams
        {
            public const int MatchParent = -1;

            public int Width, Height;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }
        }
    }

    public class LayoutInflater
    {
        readonly Context context;

        public LayoutInflater(Context context) { this.context = context; }

        /// <summary>
        /// Ignores root. Android attaches the inflated view to a root that is not null.
        /// </summary>
        public View Inflate(int resource, ViewGroup root) => Host.Inflate(context, resource);
    }

    public class MenuInflater
    {
        public void Inflate(int menuRes, IMenu menu) => Host.InflateMenu(menuRes, menu);
    }

    public interface IMenu
    {
        IMenuItem Add(int groupId, int itemId, int order, string title);
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }
}

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; } = "";
        public string Hint { get; set; }
        public float TextSize { get; set; }

        /// <summary>
        /// Does nothing in this stub. Android changes the text's color.
        /// </summary>
        public void SetTextColor(Color color) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public class CheckBox : Button
    {
        public CheckBox(Context context) : base(context) { }

        public bool Checked { get; set; }

        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }
    }

    public class ImageView : View
    {
        internal string Drawable;

        public ImageView(Context context) : base(context) { }

        public void SetImageResource(int resId) { Drawable = Host.Drawable(resId); }

        public void SetScaleType(ScaleType scaleType) { }

        public enum ScaleType { CenterCrop }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }

        public BaseAdapter Adapter { get; set; }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>
        /// Always returns true. Android returns false when no item-click listener is set.
        /// </summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs { View = view, Position = position, Id = id });
            return true;
        }

        public class ItemClickEventArgs : EventArgs
        {
            public View View { get; set; }
            public int Position { get; set; }
            public long Id { get; set; }
        }
    }

    public class AbsListView : AdapterView
    {
        public AbsListView(Context context) : base(context) { }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position) => null;
    }

    public enum ToastLength { Short, Long }

    public class Toast : Java.Lang.Object
    {
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };

        public void Show() => Host.Toasts.Add(text);
    }
}
