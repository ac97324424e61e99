/*
 * Every three minutes, this Android service reads today's term from the local SQLite database,
 * choosing the row whose term_day matches the day of the year. During set hour and minute windows
 * it posts a notification that opens DayTerm, and it passes the term through the Global static
 * fields, which it fills just before building the notification.
 */
using Android.App;
using Android.OS;
using System;
using Android.Content;
using Android.Widget;
using System.Threading.Tasks;
using System.Collections.Generic;
using SQLite;
using System.IO;
using System.Linq;

namespace LawApp
{
	[Service]
	public class NotificationService : Service
	{
		public override void OnCreate ()
		{
			base.OnCreate ();

		}

		List<ALG> qu = new List<ALG>();
		public int hour = 20; public int min = 35;

		public override StartCommandResult OnStartCommand (Android.Content.Intent intent, StartCommandFlags flags, int startId)
		{
			Timer ();		
			// Sticky asks Android to recreate the service after it is killed, which calls
			// OnStartCommand again.
			return StartCommandResult.Sticky;
		}

		public override Android.OS.IBinder OnBind (Android.Content.Intent intent)
		{
			return null;
		}

		public void TimerNotification(){

		}

		async void Timer() {
			while (true) {
				await Task.Delay(1000*60*3);
				var d = DateTime.Now;
				int day = d.DayOfYear;
				string dayS = day.ToString();
				int h = d.Hour;
				int min = d.Minute;


				var dbPath = Path.Combine(System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal), ALG.dbaseName);
				SQLiteConnection db = new SQLiteConnection (dbPath);
				var query = db.Table<ALG>();
				// term_day is compared as text, so on 1 February only "32" matches.
				qu = query.Where(a=>a.term_day==dayS).Take(1).ToList();
				// A day with no matching row falls back to the term stored for day "10".
				if (qu.Count!=1){ qu = query.Where(a=>a.term_day=="10").Take(1).ToList();}
				string termTitle = qu [0].Title;
				string termDef = qu [0].Definition;
				string termNotes = qu [0].Notes1;
				string termSeeAlso = qu [0].SeeAlso;

				if ((h >= 7 && h < 10)||(h >= 12 && h < 15)||(h>=16 && h<20)) {
					// For example, 13:35 passes both checks, while 15:05 fails the hour check and
					// 13:45 fails the minute check.
					if ((min >= 0 && min < 10) || (min >= 30 && min < 40)) {
						Global.dTitle = termTitle;
						Global.dDef = termDef;
						Global.dNotes = termNotes;
						Global.dSeeAlso = termSeeAlso;
						var intent = new Android.Content.Intent (this, typeof(DayTerm));
						var pendingIntent = PendingIntent.GetActivity (this, 0, intent, 0);
						Notification.Builder builder = new Notification.Builder (this)
						.SetContentTitle ("Today's Legal and Law Term")
							.SetContentText (termTitle)
							.SetContentIntent (pendingIntent)
							.SetAutoCancel (true)
							.SetSmallIcon (Resource.Drawable.new_hammer);

						Notification notification = builder.Build ();

						NotificationManager notificationManager =
							GetSystemService (Context.NotificationService) as NotificationManager;

						// Reusing id 0 makes each post replace the previous one, so several polls
						// inside one ten-minute window leave a single notification.
						notificationManager.Notify (0, notification);
					}
				}
			}
		}
	}
}
