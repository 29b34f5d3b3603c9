// Stand-in for the region's backend services (authorization, demographics, doctors, pharmacies,
// products, the prescription documents and their PDF, the web pages and the push registration):
// one HTTP server that answers the paths of the addresses in StaticVariables.Constants, computing
// each answer from the data in data/ and the request. Start:
//   dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
	public class Backend
	{
		const string ClientCredentials = "clientU:clientP";
		const string DocBase = "http://toolkit.ehealth.example:8050/RetrieveDoc?id=";
		const string PrescriptionRoot = "2.16.840.1.113883.2.9.4.3.8";
		const string DispensationRoot = "2.16.840.1.113883.2.9.4.3.9";
		const string WorkflowRoot = "2.16.840.1.113883.2.9.2.50.11.1.2";
		static readonly XNamespace Hl7 = "urn:hl7-org:v3";

		readonly JArray patients, doctors, pharmacies, products, prescriptions;
		readonly RSA key = RSA.Create();
		readonly ConcurrentDictionary<string, string> tokens = new ConcurrentDictionary<string, string>();
		public readonly ConcurrentBag<string> Registrations = new ConcurrentBag<string>();

		public Backend(string dataFolder)
		{
			JArray Load(string name) => JArray.Parse(File.ReadAllText(Path.Combine(dataFolder, name + ".json")));
			patients = Load("patients");
			doctors = Load("doctors");
			pharmacies = Load("pharmacies");
			products = Load("products");
			prescriptions = Load("prescriptions");
			key.ImportFromPem(File.ReadAllText(Path.Combine(dataFolder, "fse.key")));
		}

		public static int Main(string[] args)
		{
			var app = Build(args, Path.Combine(AppContext.BaseDirectory, "data"));
			app.Run();
			return 0;
		}

		public static WebApplication Build(string[] args, string dataFolder)
		{
			var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
			builder.Logging.SetMinimumLevel(LogLevel.Warning);
			var app = builder.Build();
			new Backend(dataFolder).Map(app);
			return app;
		}

		public void Map(WebApplication app)
		{
			app.MapGet("/IMSRVE/Auth/AuthorizationServer.php", Authorize);
			app.MapGet("/IMSRVE/servizi/DemographicSearch.php", Demographics);
			app.MapGet("/physiciansearch", Physician);
			app.MapGet("/pharmacylocation", Pharmacies);
			app.MapGet("/farmadati/productdetailsearch.php", ProductDetail);
			app.MapGet("/productmonographsearch", Monograph);
			app.MapGet("/IMSRVE/servizi/DocumentReference.php", DocumentReferences);
			app.MapGet("/RetrieveDoc", RetrieveDoc);
			app.MapGet("/pdf_test/get_pdf.php", Pdf);
			app.MapGet("/IMSRVE/sito_mobile/change_password.php", (HttpContext ctx) => UserPage(ctx, "Cambio password"));
			app.MapGet("/IMSRVE/sito_mobile/change_data.php", (HttpContext ctx) => UserPage(ctx, "Dati di contatto"));
			app.MapGet("/IMSRVE/sito_mobile/reset_password.php", ResetPassword);
			app.MapGet("/backend_app/get_mpi.php", RegisterNotifications);
		}

		static string Q(HttpContext ctx, string name) => ctx.Request.Query[name].FirstOrDefault() ?? "";

		static IResult Json(JToken token) => Results.Content(token.ToString(Formatting.None), "application/json");

		static string Sha1(string text) => string.Concat(SHA1.HashData(Encoding.ASCII.GetBytes(text)).Select(b => b.ToString("x2")));

		JObject Patient(string cf) => patients.Children<JObject>().FirstOrDefault(p => (string)p["cf"] == cf);

		/// <summary>The tax code whose token the request carries, or null.</summary>
		string Caller(HttpContext ctx)
		{
			foreach (var value in ctx.Request.Headers.Authorization)
				foreach (var part in value.Split(','))
				{
					var text = part.Trim();
					if (text.StartsWith("IHE-SAML ") && tokens.TryGetValue(text.Substring(9), out var cf))
						return cf;
				}
			return null;
		}

		IResult Authorize(HttpContext ctx)
		{
			var basic = "Basic " + Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes(ClientCredentials));
			var patient = Patient(Q(ctx, "username"));
			if (!ctx.Request.Headers.Authorization.Any(v => v.Split(',').Any(p => p.Trim() == basic)) || patient == null || (string)patient["password"] != Q(ctx, "password"))
				return Results.StatusCode(401);
			var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
			tokens[token] = (string)patient["cf"];
			return Json(new JArray(new JObject { ["token"] = token, ["token_type"] = "IHE-SAML", ["username"] = patient["cf"] }));
		}

		IResult Demographics(HttpContext ctx)
		{
			if (Caller(ctx) == null)
				return Results.StatusCode(401);
			var identifier = Q(ctx, "identifier");
			var patient = Patient(identifier.Substring(identifier.LastIndexOf('|') + 1));
			var entry = new JArray();
			if (patient != null)
			{
				var doctor = doctors.Children<JObject>().FirstOrDefault(d => (string)d["crm"] == (string)patient["crm"]);
				entry.Add(new JObject
				{
					["resourceType"] = "Patient",
					["identifier"] = new JArray(
						new JObject { ["type"] = new JObject { ["text"] = "MPI" }, ["system"] = "MPI", ["value"] = patient["mpi"] },
						new JObject { ["type"] = new JObject { ["text"] = "CF" }, ["system"] = "CF", ["value"] = patient["cf"] }),
					["name"] = new JArray(new JObject { ["text"] = patient["family"] + " " + patient["given"], ["family"] = patient["family"], ["given"] = new JArray(patient["given"]) }),
					["gender"] = patient["gender"],
					["birthDate"] = patient["birthDate"],
					["address"] = new JArray(new JObject { ["city"] = patient["city"], ["text"] = patient["address"] }),
					["extension"] = new JObject { ["valueIdentifier"] = patient["exemptions"] },
					["generalPractitioner"] = new JArray(new JObject
					{
						["resourceType"] = "Practitioner",
						["identifier"] = new JArray(new JObject { ["system"] = "CREG", ["value"] = patient["crm"] }),
						["name"] = new JArray(new JObject { ["text"] = doctor == null ? "" : doctor["cn"] + " " + doctor["nm"] }),
						["telecom"] = new JArray(
							new JObject { ["system"] = "email", ["use"] = "home", ["value"] = doctor?["email"] ?? "" },
							new JObject { ["system"] = "phone", ["use"] = "mobile", ["value"] = doctor?["mobile"] ?? "" })
					})
				});
			}
			return Json(new JObject { ["resourceType"] = "Bundle", ["total"] = entry.Count, ["entry"] = entry });
		}

		IResult Physician(HttpContext ctx)
		{
			if (Caller(ctx) == null)
				return Results.StatusCode(401);
			var found = doctors.Children<JObject>().Where(d => (string)d["crm"] == Q(ctx, "crm"))
				.Select(d => new JObject { ["nm"] = d["nm"], ["cn"] = d["cn"], ["crm"] = d["crm"], ["amb"] = d["amb"] });
			return Json(new JObject { ["dati"] = new JArray(found) });
		}

		/// <summary>The n pharmacies nearest to the position, nearest first.</summary>
		IResult Pharmacies(HttpContext ctx)
		{
			double lat = double.Parse(Q(ctx, "lat"), CultureInfo.InvariantCulture), lon = double.Parse(Q(ctx, "lon"), CultureInfo.InvariantCulture);
			int n = int.Parse(Q(ctx, "n"), CultureInfo.InvariantCulture);
			double Km(JToken f)
			{
				double rad(double d) => d * Math.PI / 180;
				double flat = double.Parse((string)f["latitudine"], CultureInfo.InvariantCulture), flon = double.Parse((string)f["longitudine"], CultureInfo.InvariantCulture);
				var a = Math.Pow(Math.Sin(rad(flat - lat) / 2), 2) + Math.Cos(rad(lat)) * Math.Cos(rad(flat)) * Math.Pow(Math.Sin(rad(flon - lon) / 2), 2);
				return 6371 * 2 * Math.Asin(Math.Sqrt(a));
			}
			var nearest = pharmacies.OrderBy(Km).Take(n);
			return Json(new JObject { ["dataAggiornamento"] = DateTime.Today.ToString("yyyy-MM-dd"), ["farmacie"] = new JArray(nearest) });
		}

		JObject Product(HttpContext ctx) => products.Children<JObject>().FirstOrDefault(p => (string)p["aic"] == Q(ctx, "codiceprodotto"));

		IResult ProductDetail(HttpContext ctx)
		{
			var product = Product(ctx);
			if (product == null)
				return Json(new JArray());
			return Json(new JObject { ["CODICE_PRODOTTO"] = product["aic"], ["DESCRIZIONE"] = product["name"], ["NOME_FILE"] = product["file"], ["TIPO_DOC"] = product["type"] });
		}

		IResult Monograph(HttpContext ctx)
		{
			var product = Product(ctx);
			return Json(product == null ? (JToken)new JArray() : new JObject { ["content"] = new JArray(product["monograph"]) });
		}

		static DateTime DaysAgo(JToken days) => DateTime.Today.AddDays(-(int)days).AddHours(9);

		IEnumerable<JObject> Owned(string cf) => prescriptions.Children<JObject>().Where(p => (string)p["cf"] == cf);

		/// <summary>The patient's document references indexed inside the asked window.</summary>
		IResult DocumentReferences(HttpContext ctx)
		{
			var cf = Caller(ctx);
			if (cf == null)
				return Results.StatusCode(401);
			var identifier = Q(ctx, "patient.identifier");
			if ((string)Patient(cf)["mpi"] != identifier.Substring(identifier.LastIndexOf('|') + 1))
				return Results.StatusCode(403);
			DateTime from = DateTime.MinValue, to = DateTime.MaxValue;
			foreach (var bound in ctx.Request.Query["indexed"])
			{
				var when = DateTime.SpecifyKind(DateTime.ParseExact(bound.Substring(2), "yyyy-MM-ddTHH:mm", CultureInfo.InvariantCulture), DateTimeKind.Utc);
				if (bound.StartsWith("gt")) from = when; else if (bound.StartsWith("lt")) to = when;
			}
			var entries = new List<(DateTime When, JObject Entry)>();
			foreach (var p in Owned(cf))
			{
				var nre = (string)p["nre"];
				entries.Add((DaysAgo(p["daysAgo"]), Reference("57833-6", DocBase + PrescriptionRoot + "^" + nre, DaysAgo(p["daysAgo"]), null)));
				int step = 0;
				foreach (var state in p["states"])
				{
					var context = new JObject
					{
						["related"] = new JArray(new JObject { ["identifier"] = new JObject { ["value"] = nre } }),
						["event"] = new JObject { ["coding"] = new JArray(new JObject { ["system"] = "melbevan eventCodeList v1", ["code"] = state["state"] }) }
					};
					entries.Add((DaysAgo(state["daysAgo"]), Reference("urn:oid:" + WorkflowRoot, DocBase + WorkflowRoot + "^" + nre + "^" + step++, DaysAgo(state["daysAgo"]), context)));
				}
				if (p["dispensedDaysAgo"] != null)
				{
					var context = new JObject { ["related"] = new JArray(new JObject { ["identifier"] = new JObject { ["value"] = PrescriptionRoot + "^" + nre } }) };
					entries.Add((DaysAgo(p["dispensedDaysAgo"]), Reference("60590-7", DocBase + DispensationRoot + "^" + nre, DaysAgo(p["dispensedDaysAgo"]), context)));
				}
			}
			var inside = entries.Where(e => e.When.ToUniversalTime() > from && e.When.ToUniversalTime() < to).OrderBy(e => e.When).Select(e => e.Entry).ToList();
			var bundle = new JObject { ["resourceType"] = "Bundle", ["type"] = "searchset", ["total"] = inside.Count };
			if (inside.Count > 0)
				bundle["entry"] = new JArray(inside); // FHIR JSON leaves an empty list out
			return Json(bundle);
		}

		static JObject Reference(string type, string url, DateTime indexed, JObject context)
		{
			var resource = new JObject
			{
				["resourceType"] = "DocumentReference",
				["type"] = new JObject { ["coding"] = new JArray(new JObject { ["code"] = type }) },
				["indexed"] = indexed.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
				["content"] = new JArray(new JObject { ["attachment"] = new JObject { ["contentType"] = "text/x-cda-r2+xml", ["url"] = url } })
			};
			if (type == "57833-6")
				resource["masterIdentifier"] = new JObject { ["value"] = url.Substring(url.IndexOf('=') + 1) };
			if (context != null)
				resource["context"] = context;
			return new JObject { ["fullUrl"] = url, ["resource"] = resource };
		}

		/// <summary>A CDA document: the prescription, its dispensation, or a workflow step.</summary>
		IResult RetrieveDoc(HttpContext ctx)
		{
			var cf = Caller(ctx);
			if (cf == null)
				return Results.StatusCode(401);
			var id = Q(ctx, "id").Split('^');
			var p = id.Length > 1 ? Owned(cf).FirstOrDefault(x => (string)x["nre"] == id[1]) : null;
			if (p == null)
				return Results.NotFound();
			XElement E(string name, params object[] content) => new XElement(Hl7 + name, content);
			XElement Drug(JToken d)
			{
				var product = products.Children<JObject>().First(x => (string)x["aic"] == (string)d["aic"]);
				return E("manufacturedLabeledDrug", E("code", new XAttribute("code", product["aic"]), E("translation", new XAttribute("code", product["group"]), new XAttribute("displayName", product["groupName"]))), E("name", (string)product["name"]));
			}
			var head = new object[] { E("id", new XAttribute("root", id[0]), new XAttribute("extension", id[1])), null };
			XElement body;
			if (id[0] == PrescriptionRoot)
			{
				head[1] = E("author", E("time", new XAttribute("value", DaysAgo(p["daysAgo"]).ToString("yyyyMMddHHmmss") + "+0100")));
				var drugs = p["drugs"].Select(d => E("entry", E("substanceAdministration",
					E("consumable", E("manufacturedProduct", Drug(d))),
					d["nonSost"] == null ? null : E("entryRelationship", new XAttribute("typeCode", "RSON"), E("observation", new XAttribute("classCode", "OBS"), new XAttribute("moodCode", "EVN"), E("code", new XAttribute("codeSystem", "2.16.840.1.113883.2.9.6.1.52"), new XAttribute("code", d["nonSost"])))),
					E("entryRelationship", new XAttribute("typeCode", "COMP"), E("supply", E("quantity", new XAttribute("value", d["quantity"])))),
					d["nota"] == null ? null : E("entryRelationship", new XAttribute("typeCode", "REFR"), E("act", new XAttribute("classCode", "ACT"), new XAttribute("moodCode", "EVN"), E("code", new XAttribute("codeSystem", "2.16.840.1.113883.2.9.6.1.24"), new XAttribute("code", d["nota"])))))));
				body = E("structuredBody",
					E("component", E("section", E("code", new XAttribute("code", "57827-8")), E("entry", E("act", E("code", new XAttribute("code", p["exemption"])))))),
					E("component", E("section", E("code", new XAttribute("code", "57828-6")), drugs)));
			}
			else if (id[0] == DispensationRoot && p["dispensedDaysAgo"] != null)
			{
				head[1] = E("author", E("time", new XAttribute("value", DaysAgo(p["dispensedDaysAgo"]).ToString("yyyyMMddHHmmss") + "+0100")));
				body = E("structuredBody", E("component", E("section", new XAttribute("ID", "EROGAZIONE_FARMACEUTICA"),
					p["drugs"].Select(d => E("entry", E("supply", E("product", E("manufacturedProduct", Drug(d))), E("quantity", (string)d["quantity"])))))));
			}
			else if (id[0] == WorkflowRoot && id.Length > 2 && int.TryParse(id[2], out var step) && step < p["states"].Count())
			{
				var state = p["states"][step];
				head[1] = E("author", E("time", new XAttribute("value", DaysAgo(state["daysAgo"]).ToString("yyyyMMddHHmmss") + "+0100")));
				body = E("structuredBody", E("component", E("section", E("code", new XAttribute("code", state["state"])))));
			}
			else
				return Results.NotFound();
			var doc = new XDocument(E("ClinicalDocument", head, E("component", body)));
			return Results.Content(doc.ToString(), "text/xml");
		}

		/// <summary>The prescription PDF, for the tax code encrypted with the certificate's key.</summary>
		IResult Pdf(HttpContext ctx)
		{
			string cf;
			try
			{
				cf = Encoding.ASCII.GetString(key.Decrypt(Convert.FromBase64String(Q(ctx, "cf")), RSAEncryptionPadding.Pkcs1));
			}
			catch (Exception)
			{
				return Results.StatusCode(403);
			}
			var p = Owned(cf).FirstOrDefault(x => (string)x["nre"] == Q(ctx, "nre"));
			if (p == null)
				return Results.StatusCode(403);
			var patient = Patient(cf);
			var lines = new List<string> { "Ricetta elettronica NRE " + p["nre"], patient["family"] + " " + patient["given"] + " - " + cf, "Data " + DaysAgo(p["daysAgo"]).ToString("dd/MM/yyyy"), "Esenzione " + p["exemption"] };
			lines.AddRange(p["drugs"].Select(d => products.First(x => (string)x["aic"] == (string)d["aic"])["name"] + " x" + d["quantity"]));
			return Results.File(PdfDocument(lines), "application/pdf", "ricetta_" + p["nre"] + ".pdf");
		}

		static byte[] PdfDocument(List<string> lines)
		{
			var text = "BT /F1 14 Tf 50 790 Td 18 TL " + string.Concat(lines.Select(l => "(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T* ")) + "ET";
			var objects = new[]
			{
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
				"<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream"
			};
			var pdf = new StringBuilder("%PDF-1.4\n");
			var offsets = new List<int>();
			for (int i = 0; i < objects.Length; i++)
			{
				offsets.Add(pdf.Length);
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
			}
			var xref = pdf.Length;
			pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
			foreach (var offset in offsets)
				pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
			pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
			return Encoding.Latin1.GetBytes(pdf.ToString());
		}

		static IResult Html(string title, string body) =>
			Results.Content("<!DOCTYPE html><html lang=\"it\"><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body><h1>" + title + "</h1>" + body + "</body></html>", "text/html; charset=utf-8");

		/// <summary>A page of the user's account, for the stored hash of the user's password.</summary>
		IResult UserPage(HttpContext ctx, string title)
		{
			var patient = Patient(Q(ctx, "username"));
			if (patient == null || Sha1((string)patient["password"]) != Q(ctx, "password"))
				return Results.StatusCode(403);
			var fields = title == "Cambio password"
				? "<label>Nuova password <input type=\"password\" name=\"nuova\"></label><label>Conferma <input type=\"password\" name=\"conferma\"></label>"
				: "<label>E-mail <input type=\"email\" name=\"email\"></label><label>Cellulare <input type=\"tel\" name=\"cellulare\"></label>";
			return Html(title, "<p>" + patient["given"] + " " + patient["family"] + "</p><form method=\"post\">" + fields + "<button>salva</button></form>");
		}

		IResult ResetPassword(HttpContext ctx)
		{
			return Html("Recupero password", "<form method=\"post\"><label>Codice fiscale <input name=\"cf\"></label><button>invia</button></form>");
		}

		IResult RegisterNotifications(HttpContext ctx)
		{
			var cf = Caller(ctx);
			if (cf == null)
				return Results.StatusCode(401);
			Registrations.Add(Q(ctx, "mpi") + " " + Q(ctx, "device"));
			return Results.Ok();
		}
	}
}
