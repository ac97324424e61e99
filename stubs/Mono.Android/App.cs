// Stand-in for Android.App of Xamarin.Android (Mono.Android): activities, services, dialogs and
// notifications, each handing its work to the Host.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    public class Application : Context
    {
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        internal View Content;

        public Intent Intent { get; set; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public MenuInflater MenuInflater => new MenuInflater();

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnResume() { }
        protected internal virtual void OnPause() { }

        public virtual void SetContentView(int layoutResID)
        {
            Content = LayoutInflater.Inflate(layoutResID, null);
        }

        public View FindViewById(int id) => Content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        /// <summary>
        /// Android finishes an activity only after the current callback returns; here it leaves the
        /// stack at once, inside this call, and the activity below is resumed before Finish
        /// returns.
        /// </summary>
        public void Finish() => Host.Finish(this);
    }

    public class ListActivity : Activity
    {
        /// <summary>
        /// Android's ListActivity builds a default list layout if none was set, but here this is
        /// null until SetContentView has inflated a layout with the list id, so ListAdapter throws
        /// before that.
        /// </summary>
        public ListView ListView => FindViewById<ListView>(Android.Resource.Id.List);

        public BaseAdapter ListAdapter
        {
            get => ListView.Adapter;
            set => ListView.Adapter = value;
        }

        public override void SetContentView(int layoutResID)
        {
            base.SetContentView(layoutResID);
            ListView.ItemClick += (sender, e) => OnListItemClick(ListView, e.View, e.Position, e.Id);
        }

        protected virtual void OnListItemClick(ListView l, View v, int position, long id) { }
    }

    public class AlertDialog : Java.Lang.Object
    {
        internal string Title, Message;
        internal View View;
        internal readonly List<(string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons = new List<(string, EventHandler<DialogClickEventArgs>)>();

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog = new AlertDialog();

            public Builder(Context context) { }

            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetView(View view) { dialog.View = view; return this; }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons.Add((text, handler));
                return this;
            }

            /// <summary>
            /// Android keeps one positive and one negative button and a second call replaces the
            /// first; here every call appends, in call order, to one shared list.
            /// </summary>
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(text, handler);

            public AlertDialog Show()
            {
                Host.Dialog = dialog;
                return dialog;
            }
        }
    }

    public enum StartCommandResult { Sticky = 1 }

    [Flags]
    public enum StartCommandFlags { }

    public abstract class Service : Context
    {
        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public abstract IBinder OnBind(Intent intent);
    }

    [Flags]
    public enum PendingIntentFlags { }

    public class PendingIntent : Java.Lang.Object
    {
        Intent intent;

        /// <summary>
        /// requestCode and flags are ignored, and every call wraps the intent in a new object,
        /// where Android can hand back an existing pending intent for an equal intent and request
        /// code.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent { intent = intent };

        public void Send() => Host.Start(intent);
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title, Text, Icon;
        internal bool AutoCancel;
        public PendingIntent ContentIntent;

        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context) { }

            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Builder SetAutoCancel(bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
            public Builder SetSmallIcon(int icon) { notification.Icon = Host.Drawable(icon); return this; }
            public Notification Build() => notification;
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification) => Host.Notify(id, notification);
    }
}
