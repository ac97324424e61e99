/*
 * Ensures the database asset is copied into the app's Personal folder and returns that file path;
 * callers open it with sqlite-net afterwards. A copy happens only when no file exists at the path,
 * and either way a toast reports the version string.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Widget;
using System.IO;
using SQLite;

namespace LawApp
{
    public class FileAccessHelper
    {
        /// <summary>
        /// Callers ignore the returned path and rebuild it themselves; they call this only for the
        /// copy.
        /// </summary>
        public static string GetLocalFilePath(string filename)
        {
            string path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), filename);
            CopyDatabaseIfNotExists(path);
            return path;
        }

        static void CopyDatabaseIfNotExists(string dbPath)
        {
            // File existence is the only check. A newer asset with the same name is not copied
            // over an existing file.
            if (!File.Exists(dbPath))
            {
                using (BinaryReader br = new BinaryReader(Application.Context.Assets.Open(ALG.dbaseName)))
                {
                    // `FileMode.Create` creates the file, or truncates it if one appears in the
                    // meantime.
                    using (BinaryWriter bw = new BinaryWriter(new FileStream(dbPath, FileMode.Create)))
                    {
                        // Copies in 2048-byte chunks until `Read` returns 0. Writing `length`
                        // rather than the buffer size handles the short final chunk: a 5000-byte
                        // asset goes as 2048, 2048, 904.
                        byte[] buffer = new byte[2048];
                        int length = 0;

                        while ((length = br.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            bw.Write(buffer, 0, length);
                        }
                    }
                }

                string createUpdateMessage = "Database updated to version " + ALG.dbaseVersion;
                // Uses the application context because this static helper has no activity.
                Toast.MakeText(Android.App.Application.Context, createUpdateMessage, ToastLength.Long).Show();
            }
            else
            {
                string upToDateMessage = "Database version is " + ALG.dbaseVersion + ".";
                Toast.MakeText(Android.App.Application.Context, upToDateMessage, ToastLength.Long).Show();
            }
        }



    }
}
