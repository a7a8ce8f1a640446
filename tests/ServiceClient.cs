using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using MySqlConnector;

// Calls the running CydaRel service by SOAP (http://127.0.0.1:8080/CydaRel.asmx) and writes the rows a test needs
// straight into MariaDB, as the admin tools would.
static class ServiceClient
{
	const string Url = "http://127.0.0.1:8080/CydaRel.asmx";
	const string SoapNs = "http://www.soap-endpoint.example/";
	public const string Ns = "http://schemas.example/FuncDataSet.xsd";

	// Method arguments as name, value pairs; answers the method's string result.
	public static string Call(string method, params string[] args)
	{
		var body = new StringBuilder();
		for (int i = 0; i < args.Length; i += 2)
			body.AppendFormat("<{0}>{1}</{0}>", args[i], SecurityElement.Escape(args[i + 1]));
		string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
			+ "<" + method + " xmlns=\"" + SoapNs + "\">" + body + "</" + method + "></soap:Body></soap:Envelope>";
		using (var client = new WebClient { Encoding = Encoding.UTF8 })
		{
			client.Headers["Content-Type"] = "text/xml; charset=utf-8";
			client.Headers["SOAPAction"] = "\"" + SoapNs + method + "\"";
			var doc = new XmlDocument();
			doc.LoadXml(client.UploadString(Url, envelope));
			return doc.GetElementsByTagName(method + "Result", SoapNs)[0].InnerText;
		}
	}

	// A request package: the request rows under <query>; attributes (lang, enc...) take the prefix e:.
	public static string Package(string requests) =>
		"<rws_env_v1 xmlns=\"" + Ns + "\" xmlns:e=\"" + Ns + "\"><query>" + requests + "</query></rws_env_v1>";

	public static string Field(string reply, string name)
	{
		var doc = new XmlDocument();
		doc.LoadXml(reply);
		XmlNode node = doc.GetElementsByTagName(name, Ns)[0];
		return node == null ? null : node.InnerText;
	}

	public static int Code(string reply) => int.Parse(Field(reply, "code"));

	public static string B64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

	public static string UnB64(string text) => Encoding.UTF8.GetString(Convert.FromBase64String(text));

	// Runs SQL in a database with its values as ? parameters; answers the first column of the first row.
	public static object Sql(string database, string sql, params object[] values)
	{
		using (var conn = new MySqlConnection("Server=127.0.0.1;User ID=rws;Password=rws;Database=" + database + ";GuidFormat=None"))
		using (var cmd = new MySqlCommand(sql, conn))
		{
			foreach (object v in values)
				cmd.Parameters.Add(new MySqlParameter { Value = v });
			conn.Open();
			return cmd.ExecuteScalar();
		}
	}

	// A session row as a successful LogIn writes it (behind the licence check); answers its ID.
	public static string Session(string group, string user, string password = "", int encrypt = 0)
	{
		string id = Guid.NewGuid().ToString();
		Sql("rws", "INSERT Sessions (ID, GroupName, UserName, Expiry, Password, Encrypt, Lang, Anonymous) VALUES (?, ?, ?, ?, ?, ?, 'en', 0)",
			id, group, user, DateTime.Now.AddHours(1), password, encrypt);
		return id;
	}

	public static long Count(string database, string sql, params object[] values) => Convert.ToInt64(Sql(database, sql, values));

	// The service drops a cached item when Mono's file watcher sees its dependency file go, a moment after
	// the admin deletes it: asks again until the expected answer comes or ten seconds pass.
	public static string Eventually(string expected, Func<string> ask)
	{
		string answer = ask();
		for (int i = 0; i < 40 && answer != expected; i++)
		{
			System.Threading.Thread.Sleep(250);
			answer = ask();
		}
		return answer;
	}

	// Drops the service's cache-dependency file of that name (in the service folder), as the admin does
	// after changing what the service caches.
	public static void ForgetCached(string name)
	{
		string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "CydaRel", name);
		if (File.Exists(path))
			File.Delete(path);
	}
}
