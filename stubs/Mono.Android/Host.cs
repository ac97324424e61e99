// Stand-in for the Android host, the system that runs the app: the activity stack and its
// lifecycle, services, the app's resources read from its Resources/ and Assets/ folders through
// its Resource class, and the parts of the device's screen (dialog, toasts, notification shade,
// browser). The console phone in stubs/Device drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public static class Host
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        static readonly List<Activity> stack = new List<Activity>();
        static int startId;

        public static readonly object Sync = new object();
        public static readonly List<string> Toasts = new List<string>();
        public static readonly List<string> Browser = new List<string>();
        public static readonly SortedDictionary<int, Notification> Shade = new SortedDictionary<int, Notification>();
        public static AlertDialog Dialog;
        public static int ScreenWidth = 1080;
        public static Assembly App;
        public static Type R;
        public static event Action Posted;

        public static Activity Top => stack.LastOrDefault();

        // Starts the app's MainLauncher activity, as the launcher does.
        public static void Launch(Assembly app)
        {
            App = app;
            R = app.GetTypes().First(t => t.Name == "Resource" && !t.IsNested);
            stack.Clear();
            services.Clear();
            Toasts.Clear();
            Browser.Clear();
            Shade.Clear();
            Dialog = null;
            Application.Context = new Application();
            Android.Runtime.ResourceIdManager.UpdateIdValues();
            Start(new Intent(Application.Context, app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)));
        }

        public static void Start(Intent intent)
        {
            if (intent.Class == null)
            {
                // Android resolves implicit intents against the installed apps; here only a view
                // action is handled, and its URI is recorded for the screen's browser lines
                // instead of being opened.
                if (intent.Action != Intent.ActionView)
                    throw new ActivityNotFoundException("No Activity found to handle " + intent.Action);
                Browser.Add(intent.Data.ToString());
                return;
            }
            var below = Top;
            var activity = (Activity)Activator.CreateInstance(intent.Class);
            activity.Intent = intent;
            if (below != null)
            {
                below.OnPause();
                if (below.GetType().GetCustomAttribute<ActivityAttribute>().NoHistory)
                    stack.Remove(below);
            }
            stack.Add(activity);
            activity.OnCreate(null);
            if (Top == activity)
                activity.OnResume();
        }

        public static void Finish(Activity activity)
        {
            bool top = Top == activity;
            stack.Remove(activity);
            if (top)
            {
                activity.OnPause();
                Top?.OnResume();
            }
        }

        internal static void StartService(Intent intent)
        {
            if (!services.TryGetValue(intent.Class, out var service))
            {
                services[intent.Class] = service = (Service)Activator.CreateInstance(intent.Class);
                service.OnCreate();
            }
            service.OnStartCommand(intent, 0, ++startId);
        }

        internal static void Notify(int id, Notification notification)
        {
            lock (Sync)
            {
                Shade[id] = notification;
                Posted?.Invoke();
            }
        }

        // The name of a member of the app's Resource.Layout, .Id, .Menu or .Drawable from its value.
        public static string Name(string kind, int value)
        {
            if (value == Android.Resource.Id.List)
                return "list";
            return R.GetNestedType(kind).GetFields().FirstOrDefault(f => f.GetValue(null) is int v && v == value)?.Name;
        }

        public static int Id(string name)
        {
            return (int)(R.GetNestedType("Id").GetField(name) ?? throw new ArgumentException("no view id " + name)).GetValue(null);
        }

        static string File(string kind, int value, string extension)
        {
            var path = Path.Combine(AppContext.BaseDirectory, "Resources", kind.ToLowerInvariant(), Name(kind, value) + extension);
            if (!System.IO.File.Exists(path))
                throw new Resources.NotFoundException("Resource ID #0x" + value.ToString("x") + ": no " + path);
            return path;
        }

        internal static string Drawable(int value)
        {
            return Path.GetFileNameWithoutExtension(File("Drawable", value, ".png"));
        }

        internal static View Inflate(Context context, int layout)
        {
            return Build(context, XElement.Load(File("Layout", layout, ".xml")));
        }

        /// <summary>
        /// Unlike Android's inflater, this reads only the id, text and hint attributes and ignores
        /// sizes and every other attribute; tag names are looked up only among the Android.Widget
        /// classes.
        /// </summary>
        static View Build(Context context, XElement element)
        {
            var view = (View)Activator.CreateInstance(typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName), context);
            var id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = id == "@android:id/list" ? Android.Resource.Id.List : Id(id.Substring(id.IndexOf('/') + 1));
            if (view is TextView text)
            {
                text.Text = (string)element.Attribute(android + "text") ?? "";
                text.Hint = (string)element.Attribute(android + "hint");
            }
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(context, child));
            return view;
        }

        internal static void InflateMenu(int menuRes, IMenu menu)
        {
            // Only each item's id and title are read, so icons and action-bar settings in the menu
            // file have no effect here.
            foreach (var item in XElement.Load(File("Menu", menuRes, ".xml")).Elements())
                menu.Add(0, Id(((string)item.Attribute(android + "id")).Substring(5)), 0, (string)item.Attribute(android + "title"));
        }
    }

    internal class Menu : IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();

        /// <summary>
        /// The group and order arguments are ignored, so items stay in the order they were added,
        /// where Android sorts them by order.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem { ItemId = itemId, Title = title };
            Items.Add(item);
            return item;
        }
    }

    internal class MenuItem : IMenuItem
    {
        public int ItemId { get; set; }
        internal string Title;
    }
}
