/*
 * Fetches a patient's health data from remote web services, caches each response in Store under a
 * key and the user, and turns prescription documents into a list of open prescriptions and a list
 * of dispensed drugs. Three GET helpers return JSON, XML or plain text, adding a Basic or token
 * Authorization header on request, and the service wrappers build query URLs around them. GetToken
 * reads the token out of the RVE1 login response, so RVE1_PhysicianAuthentication must succeed
 * before token-bearing calls send a real token. RetrieveData chains demographics, practitioner
 * contacts and the document-reference search. UnpackRicette then walks that search result in three
 * passes, fetching XML through RecuperaDocumento and Erogazione, and saves both merged lists back
 * to Store.
 */
using System;
using ModernHttpClient;
using System.Net.Http;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using Xamarin.Forms;
using RentaZa.BusinessObjects;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using RentaZa.PCL.CustomControls;
using System.Security.Cryptography;
using RentaZa.AllView;
using XLabs.Ioc;
using XLabs.Platform.Services.Geolocation;
using Newtonsoft.Json.Linq;
using RentaZa.Utility;
using System.Threading.Tasks;
using XLabs.Platform.Services;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using RentaZa.MasterDetail;
using PlayCaddy.Droid;

namespace RentaZa.Backend
{
  /// <summary>
  /// Every member is static and the class keeps no instance state; all shared state lives in Store,
  /// keyed by a name plus the user string.
  /// </summary>
  internal class BackendManager
  {
    /// <summary>
    /// Milliseconds the JSON and XML helpers wait for a request before giving up, so 30000 is 30
    /// seconds.
    /// </summary>
    static int SOCKET_TIMEOUT = 30000;

    /// <summary>
    /// Returns null on a non-success status, on a body that is exactly "[]", or on any exception
    /// including the timeout below. A top-level JSON array is wrapped so it parses as a JObject,
    /// e.g. "[1,2]" becomes {"content":[1,2]}, which is why callers such as GetToken read results
    /// through ["content"].
    /// </summary>
    public static async Task<JObject> ConvertJsonToJObject(string redirUrl, string username = "", string password = "", string token = "")
    {
      // Configure SSL
      System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

      // The native handler is used only for the second and third platform arguments of
      // Device.OnPlatform below.
      var handler = new NativeMessageHandler(true, true, null);

      // Device.OnPlatform picks its first argument on iOS, its second on Android and its third on
      // Windows Phone, so iOS gets the default HttpClient handler. All three clients are
      // constructed before one is picked, because the arguments are evaluated first.
      using (var client = Device.OnPlatform(new HttpClient(), new HttpClient(handler), new HttpClient(handler)))
      {
        // Either value being non-empty is enough. The pair is joined as "user:pass", encoded as
        // ISO-8859-1 and then Base64, e.g. "a" and "b" give "Basic YTpi".
        if (username != "" || password != "")
        {
          string pass = Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes(username + ":" + password));
          client.DefaultRequestHeaders.Add("Authorization", "Basic " + pass);
        }

        // When credentials and a token are both given, Add puts both values under the single
        // Authorization header.
        if (token != "")
        {
          client.DefaultRequestHeaders.Add("Authorization", "IHE-SAML " + token);
        }

        try
        {
          // The send runs on a pool thread that blocks in Task.WaitAny for at most SOCKET_TIMEOUT.
          // If the task is still running then, the token is cancelled and an exception is thrown,
          // which the catch below turns into a null result. ConfigureAwait(false) lets the rest of
          // the method continue off the UI context.
          HttpResponseMessage response = await Task.Run(() =>
          {
            var cts = new System.Threading.CancellationTokenSource();
            var t = client.SendAsync(new HttpRequestMessage(HttpMethod.Get, redirUrl), cts.Token);
            if (Task.WaitAny(new Task[] { t }, SOCKET_TIMEOUT) < 0)
            {
              cts.Cancel();
              throw new Exception("The network request timed out. Please check your network connection.");
            }
            // GetResult rethrows the request's own exception rather than wrapping it in an
            // AggregateException.
            return t.GetAwaiter().GetResult();
          }).ConfigureAwait(false);

          var responseBody = "";
          // A non-success status throws nothing; it skips to the final return of null.
          if (response.IsSuccessStatusCode)
          {
            responseBody = await response.Content.ReadAsStringAsync();
            // This is an exact string comparison, so an empty array written with whitespace inside
            // it is not caught here; it gets wrapped and parsed instead.
            if (responseBody.Equals("[]")) return null;
            if (responseBody.StartsWith("["))
            {
              responseBody = "{\"content\":" + responseBody + "}";
            }
            return JObject.Parse(responseBody);            
          }
        }
        catch (Exception e)
        {
          // Only the stack trace is written, and the method still returns null.
          Console.Write(e.StackTrace);
        }
      }

      return null;
    }

    /// <summary>
    /// Follows the same header and timeout path as ConvertJsonToJObject, but loads the body into an
    /// XmlDocument. It returns null on a non-success status, on a timeout or on any exception,
    /// malformed XML included.
    /// </summary>
    public static async Task<XmlDocument> ConvertToXML(string redirUrl, string username = "", string password = "", string token = "")
    {
      // Configure SSL
      System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

      var handler = new NativeMessageHandler(true, true, null);
      using (var client = Device.OnPlatform(new HttpClient(), new HttpClient(handler), new HttpClient(handler)))
      {
        if (username != "" || password != "")
        {
          string pass = Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes(username + ":" + password));
          client.DefaultRequestHeaders.Add("Authorization", "Basic " + pass);
        }

        if (token != "")
        {
          client.DefaultRequestHeaders.Add("Authorization", "IHE-SAML " + token);
        }

        try
        {
          HttpResponseMessage response = await Task.Run(() =>
          {
            var cts = new System.Threading.CancellationTokenSource();
            var t = client.SendAsync(new HttpRequestMessage(HttpMethod.Get, redirUrl), cts.Token);
            if (Task.WaitAny(new Task[] { t }, SOCKET_TIMEOUT) < 0)
            {
              cts.Cancel();
              throw new Exception("The network request timed out. Please check your network connection.");
            }
            return t.GetAwaiter().GetResult();
          }).ConfigureAwait(false);

          var responseBody = "";
          if (response.IsSuccessStatusCode)
          {
            responseBody = await response.Content.ReadAsStringAsync();

            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the response
            // body refers to.
            doc.XmlResolver = null;
            doc.LoadXml(responseBody);
            return doc;
          }
        }
        catch (Exception e)
        {
        }
      }

      return null;
    }

    /// <summary>
    /// Uses a plain HttpClient on every platform and awaits GetAsync directly, so it relies on
    /// HttpClient's own timeout rather than SOCKET_TIMEOUT. It returns the raw body, or null on a
    /// non-success status or any exception.
    /// </summary>
    public static async Task<string> ConvertToString(string redirUrl, string username = "", string password = "", string token = "")
    {
      // Configure SSL
      System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
      NativeMessageHandler handler = new NativeMessageHandler(true, true, null);
      HttpClient client = new System.Net.Http.HttpClient();
      if (username != "" || password != "")
      {
        string pass = Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes(username + ":" + password));
        client.DefaultRequestHeaders.Add("Authorization", "Basic " + pass);
      }

      if (token != "")
      {
        client.DefaultRequestHeaders.Add("Authorization", "IHE-SAML " + token);
      }

      try
      {
        var response = await client.GetAsync(redirUrl);
        if (response.IsSuccessStatusCode)
        {
          return await response.Content.ReadAsStringAsync();
        }
      }
      catch (Exception e)
      {

      }

      return null;
    }

    /// <summary>
    /// Returns true without sending anything when the flag already exists for this user.
    /// </summary>
    public static async Task<bool> RegisterNotifications(string user, string mpi, string devicetype)
    {
      // Registration is attempted once per user. The flag is set before the request and removed
      // again when the request fails, so a later login retries it.
      if (Store.ContainsKey("FirstRegistration", user))
      {
        return true;
      }
      else
      {
        Store.Set("FirstRegistration", "1", user);
      }

      // Configure SSL
      System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

      var handler = new NativeMessageHandler(true, true, null);

      var client = Device.OnPlatform(new HttpClient(), new HttpClient(handler), new HttpClient(handler));
      // GetToken returns null when no login response is stored, and the header value is then just
      // the prefix followed by a space.
      client.DefaultRequestHeaders.Add("Authorization", "IHE-SAML " + GetToken(user));
      try
      {
        // A non-success status or an exception falls through to the flag removal below, and the
        // method returns false.
        var response = await client.GetAsync(StaticVariables.Constants.REGISTER_NOTIFICATIONS + "?mpi=" + mpi + "&device=" + devicetype);
        if (response.IsSuccessStatusCode)
        {
          return true;
        }
      }
      catch (Exception e)
      {
      }

      // ERROR
      Store.Delete("FirstRegistration", user);
      return false;
    }

    /// <summary>
    /// Throws "No Network" before any request when reachability reports no connection. Only on a
    /// non-null response does it store the whole JSON as RVE1, which GetToken later parses, and the
    /// current local time as TokenTime.
    /// </summary>
    public static async Task<JObject> RVE1_PhysicianAuthentication(string username, string password, string cfResponsabile, string cfUtente)
    {
      // These fixed values go into the query string of every login request.
      string grantType = "password";
      string applicationId = "2.16.840.1.113883.2.9.2.50.4.5.5000";
      string contesto = "C.4.2";

      JObject r;
      var url = StaticVariables.Constants.RVE1;
      if (XLabs.Platform.Services.Reachability.InternetConnectionStatus() == NetworkStatus.NotReachable)
      {
        throw new Exception("No Network");
      }
      // The password is percent-escaped with Uri.EscapeDataString, so characters such as '&' or
      // '+' in it reach the server intact. The literal pair "clientU"/"clientP" becomes the Basic
      // header, and no token is sent.
      r = await ConvertJsonToJObject(url + "?grant_type=" + grantType + "&username=" + username + "&password=" + System.Uri.EscapeDataString(password) + "&CFresponsabile=" + cfResponsabile + "&CFutente=" + cfUtente + "&applicationId=" + applicationId + "&contesto=" + contesto, "clientU", "clientP", "");
      if (r != null)
      {
        // r.ToString() writes indented JSON, which JObject.Parse in GetToken reads back.
        Store.Set("RVE1", r.ToString(), username);
        Store.Set("TokenTime", DateTime.Now.ToString(), username);
      }
      return r;
    }


    /// <summary>
    /// Sends an unauthenticated GET and, when the reply is non-null, overwrites the user's RVE10
    /// entry. A null reply leaves the previous cache entry untouched.
    /// </summary>
    public static async Task<JObject> RVE10_ProductDetailSearch(string productCode, string user)
    {
      JObject r = await ConvertJsonToJObject(StaticVariables.Constants.RVE10 + "?codiceprodotto=" + productCode);

      if (r != null)
      {
        Store.Set("RVE10", r.ToString(), user);
      }
      return r;
    }

    /// <summary>
    /// Same pattern as RVE10_ProductDetailSearch, with the result cached under RVE11.
    /// </summary>
    public static async Task<JObject> RVE11_ProductMonographSearch(string productCode, string user)
    {
      JObject r = await ConvertJsonToJObject(StaticVariables.Constants.RVE11 + "?codiceprodotto=" + productCode);

      if (r != null)
      {
        Store.Set("RVE11", r.ToString(), user);
      }
      return r;
    }

    /// <summary>
    /// Same pattern as RVE10_ProductDetailSearch, with the result cached under RVE12.
    /// </summary>
    public static async Task<JObject> RVE12_ProductInteractionSearch(string productCode, string user)
    {
      JObject r = await ConvertJsonToJObject(StaticVariables.Constants.RVE12 + "?codiceprodotto=" + productCode);

      if (r != null)
      {
        Store.Set("RVE12", r.ToString(), user);
      }
      return r;
    }

    /// <summary>
    /// Both codes travel in one parameter separated by a comma, e.g. "A" and "B" give
    /// "?codiceprodotto=A,B".
    /// </summary>
    public static async Task<JObject> RVE13_InteractionBetweenProductSearch(string productCode1, string productCode2, string user)
    {
      JObject r;
      string strUrl = StaticVariables.Constants.RVE13;
      r = await ConvertJsonToJObject(strUrl + "?codiceprodotto=" + productCode1 + "," + productCode2);

      if (r != null)
      {
        Store.Set("RVE13", r.ToString(), user);
      }
      return r;
    }


    /// <summary>
    /// The coordinates are formatted with en-US culture so the decimal separator is always a dot;
    /// under an Italian locale, 45.5 would otherwise become "45,5" and break the query.
    /// </summary>
    public static async Task<JObject> RVE14_PharmacyLocation(int count, double lat, double lon, string user)
    {
      JObject r;
      string strUrl = StaticVariables.Constants.RVE14;
      r = await ConvertJsonToJObject(strUrl + "?n=" + count + "&lat=" + lat.ToString(new CultureInfo("en-US")) + "&lon=" + lon.ToString(new CultureInfo("en-US")), "", "", "");

      if (r != null)
      {
        Store.Set("RVE14", r.ToString(), user);
      }
      return r;
    }


    /// <summary>
    /// This lookup never reads the cache, yet it writes the same RVE15 key as
    /// RVE15_PhysicianSearchCRM, so each of the two searches overwrites the other's cached reply.
    /// </summary>
    public static async Task<JObject> RVE15_PhysicianSearchULSS(string ulss, string user)
    {
      JObject r = await ConvertJsonToJObject(StaticVariables.Constants.RVE15 + "?ulss=" + ulss);

      if (r != null)
      {
        Store.Set("RVE15", r.ToString(), user);
      }
      return r;
    }
    /// <summary>
    /// Works cache-first: unless force is set, it returns whatever is stored under RVE15, which may
    /// come from a ULSS search. Otherwise it queries by CRM with the user's token and refreshes the
    /// cache when the reply is non-null.
    /// </summary>
    public static async Task<JObject> RVE15_PhysicianSearchCRM(string crm, string user, bool force = false)
    {
      JObject r;
      if (Store.ContainsKey("RVE15", user) && !force)
      {
        return JObject.Parse(Store.Get("RVE15", user));
      }
      r = await ConvertJsonToJObject(StaticVariables.Constants.RVE15 + "?crm=" + crm, "", "", GetToken(user));
      if (r != null)
      {
        Store.Set("RVE15", r.ToString(), user);
      }
      return r;
    }

    /// <summary>
    /// Works cache-first like RVE15_PhysicianSearchCRM. The fiscal code cf is appended after the
    /// identifier system and a '|' separator.
    /// </summary>
    public static async Task<JObject> RVE18_GetDemographicDataMobile(string cf, string user, bool force = false)
    {
      JObject r;

      if (Store.ContainsKey("RVE18", user) && !force)
      {
        return JObject.Parse(Store.Get("RVE18", user));
      }

      r = await ConvertJsonToJObject(StaticVariables.Constants.RVE18 + "?identifier=urn:oid:2.16.840.1.113883.2.9.4.3.2|" + cf, "", "", GetToken(user));
      if (r != null)
      {
        Store.Set("RVE18", r.ToString(), user);
      }
      return r;
    }


    /// <summary>
    /// On a non-null reply it stores the search time as ITI67_Date and the raw reply, then unpacks
    /// the prescriptions. It returns null when UnpackRicette returns false. A null reply stores
    /// nothing, so the next RetrieveData searches again from the earlier date.
    /// </summary>
    public static async Task<JObject> ITI67_GetDocumentReference(string mpi, string user, DateTime dateFrom)
    {
      JObject jo;
      string url = StaticVariables.Constants.ITI67;
      string date1 = "";
      var dateTo = DateTime.Now;

      // se la sistema locale fissa un ora e la usa come UTC, si deve aggiungere un offset
      // ora aggiungo 2 ore per andare alle 12:00
      // faccio -24 per andare alle 12:00 del giorno prima
      date1 = "&indexed=gt" + dateFrom.ToUniversalTime().AddHours(2).AddDays(-1).ToString("yyyy-MM-ddTHH:mm");
      // Tracing the bounds: a dateFrom of 10:00 UTC on day D gives "indexed=gt" at 12:00 on day
      // D−1, while the upper bound is the current UTC time plus three hours. The three document
      // types share one comma-separated type parameter.
      url = url + "?" +
        "patient.identifier=urn:oid:2.16.840.1.113883.2.9.2.50.4.1.2|" + mpi + "&" +
        "type=urn:oid:2.16.840.1.113883.6.1|57833-6,urn:oid:2.16.840.1.113883.6.1|60590-7,urn:oid:2.16.840.1.113883.2.9.2.50.11.1|urn:oid:2.16.840.1.113883.2.9.2.50.11.1.2" +
        date1 +
        "&indexed=lt" + dateTo.ToUniversalTime().AddHours(3).ToString("yyyy-MM-ddTHH:mm");

      jo = await ConvertJsonToJObject(url, "", "", GetToken(user));
      if (jo != null)
      {
        // Uses Store's generic overload with a DateTime value, which RetrieveData reads back
        // through Store.Get<DateTime>.
        Store.Set("ITI67_Date", dateTo, user);
        Store.Set("ITI67", jo.ToString(), user);
        if (!await UnpackRicette(jo, user))
        {
          return null;
        }
      }
      return jo;
    }


    /// <summary>
    /// The fiscal code is encrypted with the public key of the embedded certificate, using RSA
    /// PKCS#1 v1.5 padding (no OAEP). It is then Base64-encoded and percent-escaped for
    /// '=', '+' and '/' so it can go into the query string.
    /// </summary>
    public static string RVE21_GetPDFPrescriptionRequest(string nre, string cf)
    {
      // Only builds and returns the URL; no request is sent here.
      string url = StaticVariables.Constants.RVE21;

      var assembly = typeof(DottedLineView).Assembly; 
      // The certificate is loaded from an embedded resource in the assembly that holds
      // DottedLineView. If that resource is missing, the stream is null and CopyTo throws.
      var stream = assembly.GetManifestResourceStream("RentaZa.PCL.Cert.fse.cer");
      
      // init encrypted cf
      string ecf = "";
      using (var ms = new MemoryStream())
      {
        stream.CopyTo(ms);
        var certificate = new X509Certificate2(ms.ToArray());
        // ASCII encoding replaces any non-ASCII character with '?'. With PKCS#1 v1.5 padding, the
        // plaintext may be at most the key's byte length minus 11.
        var cfBytes = System.Text.Encoding.ASCII.GetBytes(cf);
        var rsaPublicKey = certificate.GetRSAPublicKey();
        var encryptedBytes = rsaPublicKey.Encrypt(cfBytes, RSAEncryptionPadding.Pkcs1);

        ecf = Convert.ToBase64String(encryptedBytes).Replace("=", "%3D").Replace("+", "%2B").Replace("/", "%2F");
      }

      url = url + "?" +
           "nre=" + nre + "&" +
           "cf=" + ecf;

      return url;
    }




    #region PATIENT SELFIE
    /// <summary>
    /// A null or empty image returns early and keeps any previously stored selfie and orientation.
    /// </summary>
    public static void SetSelfie(byte[] bb, string user, int orientation)
    {
      if (bb == null || bb.Length == 0) return;
      // Keeping the image as Base64 text lets it sit in the string-valued Store; GetSelfie decodes
      // it again.
      Store.Set("selfie", Convert.ToBase64String(bb), user);
      Store.Set("selfie_orientation", orientation.ToString(), user);
    }

    /// <summary>
    /// Returns a new stream over the decoded bytes on every call, or null when no selfie is stored.
    /// </summary>
    public static MemoryStream GetSelfie(string user)
    {
      if (Store.ContainsKey("selfie", user))
      {
        return new MemoryStream(Convert.FromBase64String(Store.Get("selfie", user)));
      }

      return null;
    }

    /// <summary>
    /// Returns 0 when no orientation is stored. SetSelfie writes the value with int.ToString, so
    /// int.Parse reads it back.
    /// </summary>
    public static int GetSelfieOrientation(string user)
    {
      if (Store.ContainsKey("selfie_orientation", user))
      {
        return int.Parse(Store.Get("selfie_orientation", user));
      }

      return 0;
    }

    #endregion

    /// <summary>
    /// Reads content[0].token from the stored login JSON. A stored string shorter than 10
    /// characters counts as absent and gives null. A reply without that shape makes the indexers
    /// return null, and the chained access then throws.
    /// </summary>
    public static string GetToken(string user)
    {
      if (Store.ContainsKey("RVE1", user))
      {
        string rve1s = Store.Get("RVE1", user);
        if (rve1s.Length < 10) return null;
        JObject rve1 = JObject.Parse(rve1s);
        return rve1["content"][0]["token"].Value<string>();
      }
      return null;
    }

    /// <summary>
    /// Returns DateTime.MinValue when nothing is stored. Parsing uses the current culture.
    /// </summary>
    public static DateTime GetLastUpdate(string user)
    {
      if (Store.ContainsKey("LastUpdate", user))
      {
        return DateTime.Parse(Store.Get("LastUpdate", user));
      }
      return DateTime.MinValue;
    }

    /// <summary>
    /// TokenTime is written with DateTime.Now.ToString() in the current culture and parsed back
    /// here in the same culture. MinValue means no login response has been stored.
    /// </summary>
    public static DateTime GetTokenTime(string user)
    {
      if (Store.ContainsKey("TokenTime", user))
      {
        return DateTime.Parse(Store.Get("TokenTime", user));
      }
      else
      {
        return DateTime.MinValue;
      }
    }

    /// <summary>
    /// Runs three passes over the same entries, and the order matters. Pass one adds prescriptions
    /// (type 57833-6) that have a workflow state. Pass two applies workflow events: it removes
    /// cancelled prescriptions, moves dispensed ones into the dispensed list and updates other
    /// states. Pass three handles dispense documents (type 60590-7). Prescriptions over 31 days old
    /// are then dropped, both lists are saved, and the method returns true whenever it ends
    /// normally.
    /// </summary>
    public static async Task<bool> UnpackRicette(JObject ricette, string user)
    {
      // Both lists start from the user's saved state, so each call merges new entries into earlier
      // results instead of rebuilding them.
      var prescrizioni = GetPrescrizioni(user);
      var farmaciErogati = GetFarmaciErogati(user);

      // aggiunge ricette dematerializzate
      foreach (var jt in (JArray)ricette["entry"] ?? new JArray())
      {
        // A missing entry array casts to null, the ?? swaps in an empty array, and the pass does
        // nothing. Each element must be a JSON object, or this cast throws.
        var ricetta = (JObject)jt;

        // The URL is read before the type check, so every entry must have
        // resource.content[0].attachment.url or the indexer throws.
        string url2 = ricetta["resource"]["content"][0]["attachment"]["url"].Value<string>();

        if (ricetta["resource"]["type"]["coding"][0]["code"].Value<string>() == "57833-6")
        {
          var prescrizione = new Prescrizione();
          var numeroricetta = ricetta["resource"]["masterIdentifier"]["value"].Value<string>();

          // Keeps the part after the first '^', e.g. "X^123" gives "123". Without a '^', IndexOf
          // returns −1, the start index is 0 and the value stays whole.
          numeroricetta = numeroricetta.Substring(numeroricetta.IndexOf('^') + 1);
          prescrizione.NumeroRicetta = numeroricetta;

          // A prescription without a matching workflow entry gets a null state and is skipped
          // entirely in this pass.
          var stato = RecuperaStatoDaWorkflow(numeroricetta, ricette);
          if (stato != null)
          {
            prescrizione.Stato = stato;

            // An already known prescription only has its state refreshed; its document is not
            // fetched again.
            if (prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).Any())
            {
              prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).First().Stato = stato;
            }
            else
            {
              // The prescription is added only when its XML was fetched and parsed in full;
              // RecuperaDocumento returns false otherwise.
              if (await RecuperaDocumento(prescrizione, farmaciErogati, stato, url2, user))
              {
                prescrizioni.Add(prescrizione);
              }
            }
          }
        }
      }

      // process activation (for "stati")
      foreach (var jt in (JArray)ricette["entry"] ?? new JArray())
      {
        var ricetta = (JObject)jt;

        string url2 = ricetta["resource"]["content"][0]["attachment"]["url"].Value<string>();

        if (ricetta["resource"]["type"]["coding"][0]["code"].Value<string>() == "urn:oid:2.16.840.1.113883.2.9.2.50.11.1.2")
        {
          // This workflow entry refers to its prescription through context.related[0].identifier.
          string numeroricetta = ricetta["resource"]["context"]["related"][0]["identifier"]["value"].Value<string>();
          // The state is the code of the event coding whose system is "melbevan eventCodeList v1".
          // First throws if no such coding exists.
          var stato = ricetta["resource"]["context"]["event"]["coding"].Where(x => x["system"].Value<string>() == "melbevan eventCodeList v1").First()["code"].Value<string>();
          // Aggiunta gestione draft xml
          if (!prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).Any())
          {
            var prescrizione = new Prescrizione();
            prescrizione.NumeroRicetta = numeroricetta;
            // A prescription first seen through its workflow event is fetched from DOC_XML plus
            // its number, not from this entry's attachment URL.
            if (await RecuperaDocumento(prescrizione, farmaciErogati, stato, StaticVariables.Constants.DOC_XML + numeroricetta, user))
            {
              prescrizioni.Add(prescrizione);
            }
          }
          
          // A cancelled prescription is removed even when it was added just above.
          if (stato == StaticVariables.StatiPrescrizione.Annullata)
          {
            if (prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).Any())
            {
              prescrizioni.Remove(prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).First());
            }
          }
          else if (stato == StaticVariables.StatiPrescrizione.Erogata)
          {
            // A value longer than 10 characters must begin in MM/dd/yyyy form; it is rewritten as
            // "dd MM yyyy", the form Erogazione uses. Shorter values pass through unchanged. A
            // first 10 characters that do not match make ParseExact throw, which ends the whole
            // unpacking.
            var data1 = ricetta["resource"]["indexed"].Value<string>();
            if (data1.Length > 10)
            {
              data1 = DateTime.ParseExact(data1.Substring(0, 10), "MM/dd/yyyy", CultureInfo.InvariantCulture).ToString("dd MM yyyy");
            }

            // Moves the prescription's drugs into the dispensed list with this date and then
            // removes the prescription.
            ErogaDaWorkflowDocument(prescrizioni, farmaciErogati, numeroricetta, data1);
          }
          else
          {
            // Any other state only updates a prescription already in the list.
            if (prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).Any())
            {
              prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).First().Stato = stato;
            }
          }
        }
      }

      // process output
      foreach (var jt in (JArray)ricette["entry"] ?? new JArray())
      {
        var ricetta = (JObject)jt;

        string url2 = ricetta["resource"]["content"][0]["attachment"]["url"].Value<string>();

        // indexed 60590-7
        if (ricetta["resource"]["type"]["coding"][0]["code"].Value<string>() == "60590-7")
        {
          string numeroricetta = ricetta["resource"]["context"]["related"][0]["identifier"]["value"].Value<string>();
          // Strips the number up to its first '^' in the same way as pass one, so lookups compare
          // like with like.
          numeroricetta = numeroricetta.Substring(numeroricetta.IndexOf('^') + 1);
          // Aggiunta gestione draft xml
          if (!prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).Any())
          {
            // Recupero ricetta flow
            var prescrizione = new Prescrizione();
            // As in pass one, a number with no workflow entry is not added here.
            var stato = RecuperaStatoDaWorkflow(numeroricetta, ricette);
            if (stato != null)
            {
              prescrizione.Stato = stato;
              if (await RecuperaDocumento(prescrizione, farmaciErogati, stato, url2, user))
              {
                prescrizioni.Add(prescrizione);
              }
            }
          }

          // Runs for every dispense document. Erogazione first removes the prescription with this
          // number, including one added just above, and then records the dispensed drugs.
          await Erogazione(numeroricetta, url2, user, prescrizioni, farmaciErogati);
        }
      }

      // Eliminazione ricette datate da oltre 30gg
      for (int i = prescrizioni.Count() - 1; i >= 0; i--)
      {
        // The loop runs backwards so that RemoveAt does not shift entries not yet checked.
        // TotalDays is fractional, so a prescription 31 days and one hour old (about 31.04) is
        // already removed.
        if (DateTime.Now.Subtract(prescrizioni[i].DataPrescrizione).TotalDays > 31)
        {
          prescrizioni.RemoveAt(i);
        }
      }
      // Both lists are saved only after all three passes; an exception in any pass leaves Store
      // unchanged apart from what ITI67_GetDocumentReference wrote before the call.
      SetPrescrizioni(prescrizioni, user);
      SetFarmaciErogati(farmaciErogati, user);

      return true;
    }

    /// <summary>
    /// Finds workflow entries whose related identifier equals numeroricetta exactly and returns the
    /// event code of the first one, or null when none match. A missing entry array makes Where
    /// throw on the null source.
    /// </summary>
    public static string RecuperaStatoDaWorkflow(string numeroricetta, JObject ricette)
    {
      var rr = ((JArray)ricette["entry"]).Where(x => x["resource"]["type"]["coding"][0]["code"].Value<string>() == "urn:oid:2.16.840.1.113883.2.9.2.50.11.1.2" && x["resource"]["context"]["related"][0]["identifier"]["value"].Value<string>() == numeroricetta);
      if (rr != null && rr.Count() > 0)
      {
        // First throws when that entry has no coding with the expected system.
        return rr.First()["resource"]["context"]["event"]["coding"].Where(x => x["system"].Value<string>() == "melbevan eventCodeList v1").First()["code"].Value<string>();
      }
      return null;
    }

    /// <summary>
    /// Fetches the prescription's XML with the user's token and fills prescrizione with its
    /// exemption code, its date, its NRE and one Farmaco per drug entry. It returns false when the
    /// fetch fails or when any step throws; the callers then discard the prescription.
    /// </summary>
    public static async Task<bool> RecuperaDocumento(Prescrizione prescrizione, List<Farmaco> farmaciErogati, string stato, string url, string user)
    {
      var doc = await ConvertToXML(url, "", "", GetToken(user));
      if (doc != null)
      {
        try
        {
          XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
          nsmgr.AddNamespace("a", "urn:hl7-org:v3");

          // SelectSingleNode returns null when the exemption section is absent, and .Value then
          // throws, so a document without that section is rejected.
          var codEsenzione = doc.DocumentElement.SelectSingleNode("/a:ClinicalDocument/a:component/a:structuredBody/a:component/a:section[a:code/@code='57827-8']/a:entry/a:act/a:code/@code", nsmgr).Value;
          prescrizione.CodiceEsenzione = codEsenzione;

          // Only the part before '+' is parsed, dropping the time zone offset; e.g.
          // "20200101120000+0100" would give 12:00:00 local. A value with a '-' offset keeps it,
          // and ParseExact throws.
          var ds1 = doc.DocumentElement.SelectSingleNode("/a:ClinicalDocument/a:author/a:time/@value", nsmgr).Value.Split(new char[] { '+' })[0];
          var dataPrescrizione = DateTime.ParseExact(ds1, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
          prescrizione.DataPrescrizione = dataPrescrizione;
          var nre = doc.DocumentElement.SelectSingleNode("/a:ClinicalDocument/a:id/@extension", nsmgr).Value;
          prescrizione.NRE = nre;

          XmlNodeList fList = doc.DocumentElement.SelectNodes("/a:ClinicalDocument/a:component/a:structuredBody/a:component/a:section[a:code/@code='57828-6']/a:entry", nsmgr);

          foreach (XmlNode entry in fList)
          {
            var farmaco = new Farmaco();

            var codA = entry.SelectSingleNode("./a:substanceAdministration/a:consumable/a:manufacturedProduct/a:manufacturedLabeledDrug/a:code/@code", nsmgr);
            var nomeA = entry.SelectSingleNode("./a:substanceAdministration/a:consumable/a:manufacturedProduct/a:manufacturedLabeledDrug/a:name", nsmgr);
            var codE = entry.SelectSingleNode("./a:substanceAdministration/a:consumable/a:manufacturedProduct/a:manufacturedLabeledDrug/a:code/a:translation/@code", nsmgr);
            var nomeE = entry.SelectSingleNode("./a:substanceAdministration/a:consumable/a:manufacturedProduct/a:manufacturedLabeledDrug/a:code/a:translation/@displayName", nsmgr);
            var nonsostNode = entry.SelectSingleNode("./a:substanceAdministration/a:entryRelationship[@typeCode='RSON']/a:observation[@classCode='OBS' and @moodCode='EVN']/a:code[@codeSystem='2.16.840.1.113883.2.9.6.1.52']/@code", nsmgr);
            var quantitaNode = entry.SelectSingleNode("./a:substanceAdministration/a:entryRelationship[@typeCode='COMP']/a:supply/a:quantity/@value", nsmgr);

            // Each optional node becomes null when absent, so a missing name or code is not an
            // error.
            var code = codA == null ? null : codA.Value;
            var name = nomeA == null ? null : nomeA.InnerText;
            var eqcode = codE == null ? null : codE.InnerText;
            var eqname = nomeE == null ? null : nomeE.InnerText;
            var nonsost = nonsostNode == null ? null : nonsostNode.InnerText;
            // A missing or empty quantity counts as 0. A non-integer such as "1.5" makes int.Parse
            // throw, and the whole document is rejected.
            var quantita = quantitaNode == null ? "0" : quantitaNode.InnerText;
            if (quantita == "") quantita = "0";

            var notaNode = entry.SelectSingleNode("./a:substanceAdministration/a:entryRelationship[@typeCode='REFR']/a:act[@classCode='ACT' and @moodCode='EVN']/a:code[@codeSystem='2.16.840.1.113883.2.9.6.1.24']/@code", nsmgr);
            // Notes build up across all entries and onto any earlier value, comma-separated, e.g.
            // "A" then "B" gives "A, B".
            var notaAifa = prescrizione.NotaAIFA ?? "";
            if (notaNode != null)
            {
              if (notaAifa != "") notaAifa += ", ";
              notaAifa += notaNode.Value;
            }
            prescrizione.NotaAIFA = notaAifa;

            // The product lookup stores its reply under RVE10 for this user; the fields below are
            // still taken from the XML, possibly null.
            if (name == null || eqname == null)
            {
              await RVE10_ProductDetailSearch(code, user);
            }

            farmaco.AIC = code;
            farmaco.DescrizioneAIC = name;
            farmaco.CodiceGruppoDiEquivalenza = eqcode;
            farmaco.DescrizioneGruppoDiEquivalenza = eqname;
            farmaco.CodiceNonSostituibilita = nonsost;
            farmaco.Quantita = int.Parse(quantita, new CultureInfo("en-US"));

            // Marks the drug as prescribed but not yet dispensed. Erogazione and
            // ErogaDaWorkflowDocument replace this with a "dd MM yyyy" date.
            farmaco.DataUltimoAcquisto = "prescritto";
            
            prescrizione.Farmaci.Add(farmaco);
          }
          return true;
        }
        catch (Exception e)
        {

        }
      }
      return false;
    }

    /// <summary>
    /// First removes the prescription with this number, then reads the dispense document and
    /// records each dispensed drug with price 0 and the document's author date. The removal stands
    /// even when the fetch fails and false is returned. Parsing is not wrapped in a try, so a
    /// missing author time throws to the caller.
    /// </summary>
    public static async Task<bool> Erogazione(string numeroricetta, string url, string user, List<Prescrizione> prescrizioni, List<Farmaco> farmaciErogati)
    {
      // Aggiornamento stato ricetta
      if (prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).Any())
      {
        prescrizioni.Remove(prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).First());
      }

      // Inserimento effettiva distribuzione al paziente (rimozione dalle ricette non ancora ritirate)
      var doc = await ConvertToXML(url, "", "", GetToken(user));
      if (doc != null)
      {
        XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
        nsmgr.AddNamespace("a", "urn:hl7-org:v3");

        var ds1 = doc.DocumentElement.SelectSingleNode("/a:ClinicalDocument/a:author/a:time/@value", nsmgr).Value.Split(new char[] { '+' })[0];
        DateTime erogazione = DateTime.ParseExact(ds1, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);

        // Selects entries of a section with ID EROGAZIONE_FARMACEUTICA anywhere in the document,
        // unlike the fixed absolute paths in RecuperaDocumento.
        XmlNodeList nodelist = doc.DocumentElement.SelectNodes("//a:section[@ID='EROGAZIONE_FARMACEUTICA']/a:entry", nsmgr);

        foreach (XmlNode entry in nodelist)
        {
          var farmaco = new Farmaco();
          var cod = entry.SelectSingleNode("./a:supply/a:product/a:manufacturedProduct/a:manufacturedLabeledDrug/a:code/@code", nsmgr);
          var nome = entry.SelectSingleNode("./a:supply/a:product/a:manufacturedProduct/a:manufacturedLabeledDrug/a:name", nsmgr);
          var cod_gruppo_eq = entry.SelectSingleNode("./a:supply/a:product/a:manufacturedProduct/a:manufacturedLabeledDrug/a:code/a:translation/@code", nsmgr);
          var nome_gruppo_eq = entry.SelectSingleNode("./a:supply/a:product/a:manufacturedProduct/a:manufacturedLabeledDrug/a:code/a:translation/@displayName", nsmgr);
          // The quantity here is the element's text, whereas RecuperaDocumento reads a value
          // attribute.
          var quantitaNode = entry.SelectSingleNode("./a:supply/a:quantity", nsmgr);

          var code = cod == null ? null : cod.Value;
          var name = nome == null ? null : nome.InnerText;
          var eqcode = cod_gruppo_eq == null ? null : cod_gruppo_eq.InnerText;
          var eqname = nome_gruppo_eq == null ? null : nome_gruppo_eq.InnerText;
          var quantita = quantitaNode == null ? "0" : quantitaNode.InnerText;
          // Missing or empty text counts as 0, and int.Parse throws on anything that is not an
          // integer.
          if (quantita == "") quantita = "0";

          farmaco.AIC = code;
          farmaco.DescrizioneAIC = name;
          farmaco.CodiceGruppoDiEquivalenza = eqcode;
          farmaco.DescrizioneGruppoDiEquivalenza = eqname;
          farmaco.Quantita = int.Parse(quantita, new CultureInfo("en-US"));
          farmaco.Prezzo = decimal.Parse("0", new CultureInfo("en-US"));
          // Uses the same "dd MM yyyy" form as the workflow branch in UnpackRicette, so both kinds
          // of dispense dates look alike.
          farmaco.DataUltimoAcquisto = erogazione.ToString("dd MM yyyy");

          // Replaces an earlier record of the same drug instead of adding a duplicate.
          AddToFarmaciErogati(farmaciErogati, farmaco);
        }

        return true;
      }

      return false;
    }

    /// <summary>
    /// Does nothing when no prescription has this number. Otherwise it stamps each drug of the
    /// first match with the given date, adds those same Farmaco instances to the dispensed list and
    /// removes the prescription.
    /// </summary>
    public static void ErogaDaWorkflowDocument(List<Prescrizione> prescrizioni, List<Farmaco> farmaciErogati, string numeroricetta, string data)
    {

      if (prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).Any())
      {
        foreach (var f1 in prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).First().Farmaci)
        {
          f1.DataUltimoAcquisto = data;
          AddToFarmaciErogati(farmaciErogati, f1);
        }
        prescrizioni.Remove(prescrizioni.Where(x => x.NumeroRicetta == numeroricetta).First());
      }

    }

    /// <summary>
    /// Identity is the pair of AIC and equivalence-group code, and two nulls count as equal. Every
    /// matching item is replaced by the new object, otherwise it is appended, so the list keeps the
    /// latest dispense per drug. E.g. an existing ("1","G") followed by a new ("1","G") is
    /// replaced, while ("1",null) is appended.
    /// </summary>
    private static void AddToFarmaciErogati(List<Farmaco> farmaciErogati, Farmaco farmaco)
    {
      if (farmaciErogati.Where(x => x.AIC == farmaco.AIC && x.CodiceGruppoDiEquivalenza == farmaco.CodiceGruppoDiEquivalenza).Count() > 0)
      {
        for(int i = 0; i < farmaciErogati.Count; i++)
        {
          var ff1 = farmaciErogati[i];
          if (ff1.AIC == farmaco.AIC && ff1.CodiceGruppoDiEquivalenza == farmaco.CodiceGruppoDiEquivalenza)
          {
            farmaciErogati[i] = farmaco;
          }
        }
      }
      else
      {
        farmaciErogati.Add(farmaco);
      }
    }


    /// <summary>
    /// A stored string shorter than 200 characters, such as "[]", gives an empty list instead of
    /// being deserialized.
    /// </summary>
    public static List<Prescrizione> GetPrescrizioni(string user)
    {
      if (Store.ContainsKey("prescrizioni", user))
      {
        string json = Store.Get("prescrizioni", user);
        if (json.Length < 200) return new List<Prescrizione>();
        return JsonConvert.DeserializeAnonymousType(json, new List<Prescrizione>());
      }
      return new List<Prescrizione>();
    }

    /// <summary>
    /// Overwrites the whole stored list with the serialized current one.
    /// </summary>
    public static void SetPrescrizioni(List<Prescrizione> prescrizioni, string user)
    {
      Store.Set("prescrizioni", JsonConvert.SerializeObject(prescrizioni), user);
    }

    /// <summary>
    /// Same pattern as GetPrescrizioni, with a 160-character threshold below which the list counts
    /// as empty.
    /// </summary>
    public static List<Farmaco> GetFarmaciErogati(string user)
    {
      if (Store.ContainsKey("farmacierogati", user))
      {
        string json = Store.Get("farmacierogati", user);
        if (json.Length < 160) return new List<Farmaco>();
        return JsonConvert.DeserializeAnonymousType(json, new List<Farmaco>());
      }
      return new List<Farmaco>();

    }

    public static void SetFarmaciErogati(List<Farmaco> farmaci, string user)
    {
      Store.Set("farmacierogati", JsonConvert.SerializeObject(farmaci), user);
    }



    /// <summary>
    /// Serializes with the object's runtime type, so the type must be something XmlSerializer can
    /// handle; a null argument throws on GetType.
    /// </summary>
    public static string SerializeObj(Object o)
    {
      StringBuilder sb = new StringBuilder();
      StringWriter sw = new StringWriter(sb);

      XmlSerializer s = new XmlSerializer(o.GetType());
      s.Serialize(sw, o);

      return sb.ToString();
    }

    /// <summary>
    /// Deserializes the XML as type t; input that does not fit t throws.
    /// </summary>
    public static object DeserializeObj(Type t, string xml)
    {
      XmlSerializer ser = new XmlSerializer(t);
      TextReader tr = new StringReader(xml);
      return ser.Deserialize(tr);
    }


    /// <summary>
    /// Writes the decoded PDF into the MyDocuments folder, named after the NRE, and overwrites any
    /// file already there. Returns false on any exception, invalid Base64 included.
    /// </summary>
    public static bool SavePdf(JToken base64Pdf, string nre)
    {
      try
      {
        var documentsPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "sanitakmzero_" + nre + ".pdf");
        byte[] pdfAsBytes = Convert.FromBase64String(base64Pdf.ToString());
        File.WriteAllBytes(documentsPath, pdfAsBytes);
      }
      catch (Exception)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Refreshes demographics, the practitioner's contacts and, unless forceUpdate is set, the
    /// prescriptions, moving the progress bar through 0.4, 0.6 and 0.8. Returns true only after a
    /// successful document search. Missing data shows the NoNetwork alert and returns false. With
    /// forceUpdate set, the prescription step is skipped and the method returns false without an
    /// alert.
    /// </summary>
    public static async Task<bool> RetrieveData(string username, string token, ActivityIndicatorView act = null, bool forceUpdate = false)
    {
      try
      {
        if (act != null) { act.Progress = 0.4; }
        // 1
        var rve18 = await RVE18_GetDemographicDataMobile(username, username, forceUpdate);

        // A cached reply with no entries triggers one forced online call; username serves both as
        // the fiscal code and as the Store user.
        if (rve18 == null || rve18["entry"] == null || rve18["entry"].Count() == 0)
        {
          // force calling online service
          rve18 = await RVE18_GetDemographicDataMobile(username, username, true);
        }

        // A reply without an entry array throws here; the outer catch then shows the alert.
        if (rve18 != null && rve18["entry"].Count() > 0)
        {
          JToken jtPatient = null;
          // The Patient resource may sit directly in the entry array or inside each entry's
          // resource, so both shapes are checked.
          if (rve18["entry"].Where(x => x["resourceType"] != null && x["resourceType"].Value<string>() == "Patient").Any())
          {
            jtPatient = rve18["entry"].Where(x => x["resourceType"] != null && x["resourceType"].Value<string>() == "Patient").First();
          }
          else
          {
            jtPatient = rve18["entry"].Where(x => x["resource"]["resourceType"].Value<string>() == "Patient").First()["resource"];
          }

          //2
          if (act != null) { act.Progress = 0.6; }
          // First throws when no Practitioner is listed, which ends up in the outer catch.
          JToken joMedico = jtPatient["generalPractitioner"].Where(x => x["resourceType"].Value<string>() == "Practitioner").First();

          string crm = "";
          // The CRM is the identifier whose system is "CREG". It falls back to an empty string,
          // which is still stored and used for the physician search.
          if (joMedico["identifier"].Any(x => x["system"].Value<string>() == "CREG"))
          {
            crm = joMedico["identifier"].Where(x => x["system"].Value<string>() == "CREG").First()["value"].Value<string>();
          }
          Store.Set("medicoCRM", crm, username);

          string patientMPI = jtPatient["identifier"].Where(x => x["type"]["text"].Value<string>() == "MPI").First()["value"].Value<string>();
          Store.Set("patientMPI", patientMPI, username);

          string gender = jtPatient["gender"].Value<string>();
          string cityId = jtPatient["address"][0]["city"].Value<string>();
          string nomeMedico = joMedico["name"][0]["text"].Value<string>();

          int age = 0;
          // Either spelling of the birth date field is accepted, and a missing field gives "". Age
          // is computed only for an eight-character yyyyMMdd value and otherwise stays 0.
          string birthdate = jtPatient["birthDate"] != null ? jtPatient["birthDate"].Value<string>() : jtPatient["birthdate"] == null ? "" : jtPatient["birthdate"].Value<string>();
          if (birthdate.Length == 8)
          {
            DateTime birth;
            DateTime.TryParseExact(birthdate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out birth);
            var now = DateTime.Now;
            // Age is in completed years: one less while this year's birthday is still ahead.
            age = now.Year - birth.Year - (now < birth.AddYears(now.Year - birth.Year) ? 1 : 0);
          }

          AppInfoUtil.Set(age.ToString(), gender, username, cityId, nomeMedico);

          // 3 
          // recupero i contatti del medico
          var rve15 = await RVE15_PhysicianSearchCRM(crm, username, forceUpdate);
          if (act != null) { act.Progress = 0.8; }
          if (rve15 != null)
          {
            Persona p;
            // Merges into the stored contacts. Email and mobile are filled only while empty, and
            // the landline is always overwritten from the first practice in the search reply. Each
            // lookup sits in its own try, so a missing field leaves that value unchanged.
            if (Store.ContainsKey("medicoContatti", username))
            {
              p = JsonConvert.DeserializeObject<Persona>(Store.Get("medicoContatti", username));
            }
            else
            {
              p = new Persona();
            }
            try
            {
              var email = joMedico["telecom"].Where(x => x["system"].Value<string>() == "email" && x["use"].Value<string>() == "home").FirstOrDefault();
              if (string.IsNullOrEmpty(p.Email))
              {
                p.Email = email != null ? email["value"].Value<string>() : string.Empty;
              }
            }
            catch (Exception)
            {
            }
            var telefono = "";
            try
            {
              telefono = rve15["dati"][0]["amb"][0]["tel"].Value<string>();
            }
            catch (Exception)
            {
            }
            p.Telefono = telefono ?? string.Empty;
            try
            {
              var cellulare = joMedico["telecom"].Where(x => x["system"].Value<string>() == "phone" && x["use"].Value<string>() == "mobile").FirstOrDefault();
              if (string.IsNullOrEmpty(p.Cellulare))
              {
                p.Cellulare = cellulare != null ? cellulare["value"].Value<string>() : string.Empty;
              }
            }
            catch (Exception)
            {
            }

            Store.Set("medicoContatti", JsonConvert.SerializeObject(p), username);

            if (!forceUpdate)
            { 
              // recupero le ricette
              DateTime now1 = DateTime.Now;
              // The search starts SearchRangeInDays back, unless an earlier successful search
              // stored its time, which then becomes the lower bound.
              DateTime dateFrom = now1.AddDays(-StaticVariables.Constants.SearchRangeInDays);

              if (Store.ContainsKey("ITI67_Date", username) && !forceUpdate)
              {
                dateFrom = Store.Get<DateTime>("ITI67_Date", username);
              }

              var jorefs = await ITI67_GetDocumentReference(patientMPI, username, dateFrom);

              if (jorefs != null)
              {
                // Reset badge
                try
                {
                  // After a successful fetch, the launcher badge and the stored badge count are
                  // reset to 0; any failure here is ignored.
                  var b = new PlayCaddy.Droid.Badge(global::Xamarin.Forms.Forms.Context);
                  b.count(0);
                  Store.Set("badge", "0", "");
                }
                catch (Exception e)
                {
                }

                return true;
              }
              else
              {
                await HelpManager.ShowAlert("NoNetwork");
              }
            }
          }
          else // if (rve15 != null)
          {
            await HelpManager.ShowAlert("NoNetwork");
          }
        }
        else // if (rve18 != null)
        {
          await HelpManager.ShowAlert("NoNetwork");
        }
        return false;
      }
      catch (Exception e)
      {
        // Any exception on the way, including malformed replies, ends in the NoNetwork alert and
        // false.
        await HelpManager.ShowAlert("NoNetwork");
        return false;
      }
    }

    /// <summary>
    /// Drops the menu view and removes the login token, the token time and the last-update time.
    /// Prescriptions, contacts and the selfie stay stored. It then clears the WebView cookies
    /// through whichever API the Android version offers.
    /// </summary>
    public static void Logout(string user)
    {
      ((App)Xamarin.Forms.Application.Current).menuView = null;

      if (Store.ContainsKey("RVE1", user))
      {
        Store.Delete("RVE1", user);
      }
      if (Store.ContainsKey("TokenTime", user))
      {
        Store.Delete("TokenTime", user);
      }
      if (Store.ContainsKey("LastUpdate", user))
      {
        Store.Delete("LastUpdate", user);
      }

      if ((int)Android.OS.Build.VERSION.SdkInt >= 21)//In newer versions the `RemoveAllCookie` method is deprecated
      {
        Android.Webkit.CookieManager.Instance.RemoveAllCookies(null);
      }
      else
      {
        // Before API level 21, cookie removal runs between StartSync and StopSync of a
        // CookieSyncManager created for the app context.
        Android.Webkit.CookieSyncManager cookieSyncMngr = Android.Webkit.CookieSyncManager.CreateInstance(global::Xamarin.Forms.Forms.Context);
        cookieSyncMngr.StartSync();
        Android.Webkit.CookieManager cookieManager = Android.Webkit.CookieManager.Instance;
        cookieManager.RemoveAllCookie();
        cookieSyncMngr.StopSync();
      }
    }
  }



}
