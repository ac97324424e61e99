/*
 * Describes one row of the bundled SQLite database: activities read it with `db.Table<ALG>()`, and
 * the JSON attributes map each property to a key of the same spelling.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using SQLite;
using Newtonsoft.Json;

namespace LawApp
{
    public class ALG
    {
        /// <summary>
        /// The same name is used for the asset that gets copied and for the file in the Personal
        /// folder. A new name makes `FileAccessHelper` copy a fresh file, because no file with that
        /// name exists yet.
        /// </summary>
        public static string dbaseName = "alg_db_sqlnet_v1_5.db";
        /// <summary>
        /// Only shown in toast text. Nothing compares it with the database on disk.
        /// </summary>
        public static string dbaseVersion = "1.5";

        [JsonProperty(PropertyName = "id")]
        public int id { get; set; }

        [JsonProperty(PropertyName = "Title")]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "Definition")]
        public string Definition { get; set; }

        [JsonProperty(PropertyName = "Description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "Notes1")]
        public string Notes1 { get; set; }

        [JsonProperty(PropertyName = "Status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "SeeAlso")]
        public string SeeAlso { get; set; }

        [JsonProperty(PropertyName = "term_day")]
        public string term_day { get; set; }
    }
}
