// The console phone: stands in for an Android device running the app. It gives the app its own
// data folder, launches the app through the Android stand-in (stubs/Mono.Android), prints the
// screen, then takes one command a line and prints the screen after each (see README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Device
{
    public class Phone
    {
        readonly string data;

        public Phone(string dataFolder)
        {
            data = dataFolder;
        }

        public static void Main()
        {
            var phone = new Phone(Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../data")));
            Host.Posted += () => Console.Write(phone.Screen());
            lock (Host.Sync)
                Console.Write(phone.Launch());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                lock (Host.Sync)
                {
                    try
                    {
                        Console.Write(phone.Run(line));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("error: " + (e.InnerException ?? e).Message);
                        Console.Write(phone.Screen());
                    }
                }
            }
        }

        // Installs the app's storage (HOME/Documents is its files folder) and launches it.
        public string Launch()
        {
            Directory.CreateDirectory(Path.Combine(data, "Documents"));
            Environment.SetEnvironmentVariable("HOME", data);
            Host.Launch(Assembly.Load("LawApp"));
            return Screen();
        }

        public string Run(string line)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return Screen();
            string rest = string.Join(" ", words.Skip(words[0] == "type" ? 2 : 1));
            var top = Host.Top;
            switch (words[0])
            {
                case "tap":
                    Find(words[1]).PerformClick();
                    break;
                case "type":
                    ((EditText)(words[1] == "dialog" ? Host.Dialog.View : Find(words[1]))).Text = rest;
                    break;
                case "item":
                    var list = All(top.Content).OfType<AdapterView>().First();
                    int position = int.Parse(words[1]);
                    list.PerformItemClick(list.Adapter.GetView(position, null, list), position, list.Adapter.GetItemId(position));
                    break;
                case "menu":
                    var menu = new Menu();
                    // Android calls OnCreateOptionsMenu once and keeps the menu until it is
                    // invalidated, but here every menu command builds a new Menu and calls it
                    // again, so the app's menu code runs on each use.
                    top.OnCreateOptionsMenu(menu);
                    if (words.Length == 1)
                        return Screen() + "menu: " + string.Join(", ", menu.Items.Select(i => Label(i) + " \"" + i.Title + "\"")) + "\n";
                    top.OnOptionsItemSelected(menu.Items.First(i => i.Title == rest || Label(i) == rest));
                    break;
                case "dialog":
                    var dialog = Host.Dialog;
                    var button = dialog.Buttons.First(b => string.Equals(b.Text, rest, StringComparison.OrdinalIgnoreCase));
                    Host.Dialog = null;
                    button.Handler(dialog, new DialogClickEventArgs());
                    break;
                case "back":
                    if (Host.Dialog != null)
                        Host.Dialog = null;
                    else
                        top.Finish();
                    break;
                case "notify":
                    int id = int.Parse(words[1]);
                    var notification = Host.Shade[id];
                    if (notification.AutoCancel)
                        Host.Shade.Remove(id);
                    notification.ContentIntent.Send();
                    break;
                case "open":
                    var intent = new Intent(Application.Context, Host.App.GetTypes().First(t => t.Name == words[1]));
                    foreach (var extra in words.Skip(2).Select(w => w.Split('=', 2)))
                        intent.PutExtra(extra[0], extra[1]);
                    Host.Start(intent);
                    break;
                default:
                    throw new ArgumentException("unknown command: " + line);
            }
            return Screen();
        }

        View Find(string id) => Host.Top.FindViewById(Host.Id(id)) ?? throw new ArgumentException("no view " + id + " on this screen");

        static string Label(MenuItem item) => Host.Name("Id", item.ItemId) ?? item.ItemId.ToString();

        static IEnumerable<View> All(View view) => new[] { view }.Concat(view is ViewGroup group ? group.Children.SelectMany(All) : Enumerable.Empty<View>());

        // The screen: the top activity's views and rows, the dialog, new toasts, the notification
        // shade and new pages opened in the browser.
        public string Screen()
        {
            var screen = new StringBuilder();
            var top = Host.Top;
            if (top == null)
                screen.AppendLine("== (the app is closed) ==");
            else
            {
                screen.AppendLine("== " + top.GetType().GetCustomAttribute<ActivityAttribute>().Label + " (" + top.GetType().Name + ") ==");
                Write(screen, top.Content, "");
            }
            var dialog = Host.Dialog;
            if (dialog != null)
                screen.AppendLine("dialog: " + dialog.Title + " | " + dialog.Message + (dialog.View == null ? "" : " |" + Describe(dialog.View)) + " | buttons: " + string.Join(", ", dialog.Buttons.Select(b => b.Text)));
            foreach (var toast in Host.Toasts)
                screen.AppendLine("toast: " + toast);
            foreach (var note in Host.Shade)
                screen.AppendLine("notification " + note.Key + ": " + note.Value.Title + " | " + note.Value.Text + " @" + note.Value.Icon);
            foreach (var uri in Host.Browser)
                screen.AppendLine("browser: " + uri);
            Host.Toasts.Clear();
            Host.Browser.Clear();
            return screen.ToString();
        }

        static void Write(StringBuilder screen, View view, string indent)
        {
            if (view == null)
                return;
            screen.AppendLine(indent + (Host.Name("Id", view.Id) ?? "-") + " " + view.GetType().Name + Describe(view));
            if (view is AdapterView list && list.Adapter != null)
                for (int i = 0; i < list.Adapter.Count; i++)
                    screen.AppendLine(indent + "  [" + i + "]" + string.Concat(All(list.Adapter.GetView(i, null, list)).Select(Describe)));
            if (view is ViewGroup group)
                foreach (var child in group.Children)
                    Write(screen, child, indent + "  ");
        }

        static string Describe(View view)
        {
            string text = view switch
            {
                CheckBox box => " \"" + box.Text + "\" [" + (box.Checked ? "x" : " ") + "]",
                TextView label when label.Hint != null => " \"" + label.Text + "\" (hint: " + label.Hint + ")",
                TextView label => " \"" + label.Text + "\"",
                ImageView image => " @" + image.Drawable,
                _ => ""
            };
            if (view.Background != null)
                text += " on @" + view.Background;
            if (view.LayoutParameters != null)
                text += " " + view.LayoutParameters.Width + "x" + view.LayoutParameters.Height;
            return text;
        }
    }
}
