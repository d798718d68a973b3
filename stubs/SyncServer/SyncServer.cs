// Stand-in for the company's sync web service, which can't be had here. It listens with
// HttpListener on the prefix given (e.g. http://127.0.0.1:8085/sync/) over the company database
// given by its connection string, and answers the program's form posts (u, p, sdate, statID,
// campusid, data) to <prefix><function> with an XML document whose last node holds a compressed
// DataSet, read and written through Delphi's models. A user whose name and password don't check
// out, as the program's database login checks them, gets an empty answer.
using System;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Web;
using Delphi.Configuration;
using Delphi.Models.Campuses;
using Delphi.Models.Collections;
using Delphi.Models.External;
using Delphi.Models.People;
using Delphi.Models.Stats;

namespace SyncServer {
    public static class Program {
        public static int Main(string[] args) {
            if (args.Length != 2) {
                Console.Error.WriteLine("usage: SyncServer.exe <prefix> <company database connection string>");
                return 2;
            }
            // This program's own settings: the company database is its store.
            Constants.SetSetting("SL", "0");
            Constants.SetSetting("Conn", args[1]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0].EndsWith("/") ? args[0] : args[0] + "/");
            listener.Start();
            Console.WriteLine("Listening on " + args[0]);
            while (true) {
                HttpListenerContext context = listener.GetContext();
                string payload;
                try {
                    NameValueCollection form;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream)) {
                        form = HttpUtility.ParseQueryString(reader.ReadToEnd());
                    }
                    string function = context.Request.Url.AbsolutePath.TrimEnd('/');
                    payload = Answer(function.Substring(function.LastIndexOf('/') + 1), form);
                } catch (Exception e) {
                    Console.Error.WriteLine(e);
                    payload = string.Empty;
                }
                byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<string>" + SecurityElement.Escape(payload) + "</string>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static string Answer(string function, NameValueCollection form) {
            DelphiAssociate user = DelphiAssociate.ValidateUserName((form["u"] ?? string.Empty).ToLower().Trim());
            Campus home = null == user ? null : user.CurrentCampus;
            if (null == home || !home.CheckPassword(user, (form["p"] ?? string.Empty).ToLower()) || user.RoleCount < 1) {
                return string.Empty;
            }
            DateTime since = string.IsNullOrEmpty(form["sdate"]) ? DateTime.MinValue : DateTime.Parse(form["sdate"], CultureInfo.InvariantCulture);
            Campus campus = user.NetworkCampuses.Find(c => c.CampusID.ToString().Equals(form["campusid"], StringComparison.OrdinalIgnoreCase));
            switch (function) {
                case "DownloadPerson":
                    CollectionBase<DelphiAssociate> people = new CollectionBase<DelphiAssociate>();
                    people.Add(user);
                    return Compress(people.ToDataTable());
                case "DownloadCampuses":
                    return Compress(user.NetworkCampuses.ToDataTable());
            }
            if (null == campus) return string.Empty;
            switch (function) {
                case "DownloadWeDatesForCampus":
                    return Compress(campus.AllWeDates.ToDataTable());
                case "DownloadViewingPeriods":
                    return Compress(user.AvailableStatViewingPeriods(campus).ToDataTable());
                case "DownloadStatDefs":
                    return Compress(campus.StatDefinitions.ToDataTable());
                case "DownloadStatValuesForStat":
                    NewStatDefinition stat = campus.StatDefinitions.Find(s => s.StatDefinitionID.ToString().Equals(form["statID"], StringComparison.OrdinalIgnoreCase));
                    if (null == stat) return string.Empty;
                    CollectionBase<NewStatHistory> values = stat.HistoryForCampus(campus);
                    values.AddCollection(stat.TargetsForCampus(campus));
                    values.RemoveAll(h => h.DateEntered <= since);
                    return Compress(values.ToDataTable());
                case "DownloadGroups":
                    return Compress(user.AvailableStatGroups(campus).ToDataTable());
                case "DownloadGroupStats":
                    CollectionBase<GroupStat> links = new CollectionBase<GroupStat>();
                    foreach (StatGroup group in user.AvailableStatGroups(campus)) links.AddCollection(group.GroupStatConnectors);
                    return Compress(links.ToDataTable());
                case "UploadStatValues":
                    CollectionBase<NewStatHistory> uploaded = new CollectionBase<NewStatHistory>(SQLiteAPI.DecompressDataSetToTable(form["data"]));
                    uploaded.RemoveAll(h => !h.CampusID.Equals(campus.CampusID));
                    return uploaded.Save(user) ? uploaded.Count.ToString() : string.Empty;
                case "DownloadStatValuesSince":
                    return Compress(NewStatHistory.EnteredSince(campus, since).ToDataTable());
            }
            return string.Empty;
        }

        private static string Compress(DataTable table) {
            return SQLiteAPI.CompressDataTableToString(table);
        }
    }
}
