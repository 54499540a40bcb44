// Plain stand-in for the game's ranking server (an outside service that can't be had here). It
// answers the pages RankingBD asks for from a tab-separated file, in the reply format RankingBD
// parses: one "facebook_uid:U|contest_id:C|score:S|position:P*" per row.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace RankingServer
{
	public class Server : IDisposable
	{
		class Row
		{
			public string Uid;
			public int Contest;
			public string ScoreText;
			public double Score;
		}

		readonly List<Row> rows = new List<Row>();
		readonly HttpListener listener = new HttpListener();
		Thread loop;
		bool stopped;

		/// <summary>Where each request is logged, one line each; null logs nothing.</summary>
		public TextWriter Log;
		public string Url { get; private set; }

		/// <summary>
		/// Reads tsvPath (header line, then uid, contest_id, score separated by tabs; blank or
		/// malformed lines are skipped). The score is sent back exactly as written in the file.
		/// </summary>
		public Server(string tsvPath, int port)
		{
			foreach (string line in File.ReadLines(tsvPath).Skip(1))
			{
				string[] f = line.Split('\t');
				int contest;
				double score;
				if (f.Length < 3 || f[0].Trim() == "" || !int.TryParse(f[1].Trim(), out contest)
					|| !double.TryParse(f[2].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out score))
					continue;
				rows.Add(new Row { Uid = f[0].Trim(), Contest = contest, ScoreText = f[2].Trim(), Score = score });
			}
			Url = "http://localhost:" + port + "/";
			listener.Prefixes.Add(Url);
		}

		public void Start()
		{
			listener.Start();
			loop = new Thread(Serve) { IsBackground = true, Name = "RankingServer" };
			loop.Start();
		}

		/// <summary>Stops listening and frees the port; safe to call more than once.</summary>
		public void Stop()
		{
			if (stopped)
				return;
			stopped = true;
			listener.Close();
		}

		public void Dispose()
		{
			Stop();
		}

		/// <summary>
		/// The contest's rows by score, highest first. Equal scores keep their order in the file, so
		/// the row nearer the top of the file gets the better position. Positions are 1..N with no
		/// gaps or shared places.
		/// </summary>
		List<Row> Ranked(int contest)
		{
			return rows.Where(r => r.Contest == contest).OrderByDescending(r => r.Score).ToList();
		}

		/// <summary>
		/// The reply for page (e.g. "getNRankings.php") given the form fields; null for an unknown
		/// page. Public so tests can check replies without HTTP.
		/// </summary>
		public string Reply(string page, IDictionary<string, string> form)
		{
			string value;
			int contest = -1, n = 10;
			if (form.TryGetValue("contest_id", out value))
				int.TryParse(value.Trim(), out contest);
			List<Row> ranked = Ranked(contest);
			var sb = new StringBuilder();
			switch (page)
			{
				case "getNRankings.php":
					if (form.TryGetValue("n_firsts", out value) && !int.TryParse(value.Trim(), out n))
						n = 0;
					for (int i = 0; i < ranked.Count && i < n; i++)
						Append(sb, ranked[i], i + 1);
					return sb.ToString();
				case "getRankingByList.php":
					form.TryGetValue("facebook_uids", out value);
					var uids = new HashSet<string>((value ?? "").Split(',').Select(u => u.Trim()));
					for (int i = 0; i < ranked.Count; i++)
						if (uids.Contains(ranked[i].Uid))
							Append(sb, ranked[i], i + 1);
					return sb.ToString();
				case "getMyPosition.php":
					form.TryGetValue("facebook_uid", out value);
					int index = ranked.FindIndex(r => r.Uid == (value ?? "").Trim());
					return (index + 1).ToString(CultureInfo.InvariantCulture);
				case "login.php":
					return "ok";
			}
			return null;
		}

		static void Append(StringBuilder sb, Row r, int position)
		{
			sb.Append("facebook_uid:").Append(r.Uid).Append("|contest_id:").Append(r.Contest)
				.Append("|score:").Append(r.ScoreText).Append("|position:").Append(position).Append('*');
		}

		void Serve()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try { ctx = listener.GetContext(); }
				catch (Exception) { return; }
				try { Handle(ctx); }
				catch (Exception e) { if (Log != null) Log.WriteLine("error: " + e.Message); }
			}
		}

		void Handle(HttpListenerContext ctx)
		{
			var form = new Dictionary<string, string>();
			ParseUrlEncoded(ctx.Request.Url.Query.TrimStart('?'), form);
			string body = "";
			if (ctx.Request.HasEntityBody)
				using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
					body = reader.ReadToEnd();
			ParseUrlEncoded(body, form);

			string page = ctx.Request.Url.AbsolutePath.Split('/').Last();
			string reply = Reply(page, form);
			if (Log != null)
				Log.WriteLine(ctx.Request.HttpMethod + " " + page + " " + string.Join("&", form.Select(p => p.Key + "=" + p.Value))
					+ " -> " + (reply == null ? "404" : reply));
			ctx.Response.StatusCode = reply == null ? 404 : 200;
			ctx.Response.ContentType = "text/plain; charset=utf-8";
			byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "not found");
			ctx.Response.ContentLength64 = bytes.Length;
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
		}

		static void ParseUrlEncoded(string text, Dictionary<string, string> form)
		{
			foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = pair.IndexOf('=');
				string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
				form[key] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
			}
		}
	}
}
