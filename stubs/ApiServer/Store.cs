// Stand-in for the app's care-home server: the in-memory store, seeded from data.json, with the open sessions and the pending confirmation codes.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace ApiServer
{
    /// <summary>
    /// The data of the server, kept as JSON nodes in the shape the app reads, plus sessions and codes.
    /// </summary>
    public class Store
    {
        private static readonly Regex IsoDate = new Regex(@"^\d{4}-\d{2}-\d{2}T\d{2}:\d{2}:\d{2}$");

        private readonly Dictionary<string, (JsonObject User, DateTime LastSeen)> _sessions = new Dictionary<string, (JsonObject, DateTime)>();
        private readonly Dictionary<string, PendingCode> _codes = new Dictionary<string, PendingCode>(StringComparer.OrdinalIgnoreCase);
        private readonly TimeSpan _sessionTimeout;
        private int _nextRecordId = 1;

        public JsonObject Data { get; }

        /// <summary>
        /// Loads the seed file and moves every date so that FechaBase falls on this week's Monday.
        /// </summary>
        public Store(string path, TimeSpan sessionTimeout)
        {
            _sessionTimeout = sessionTimeout;
            Data = JsonNode.Parse(File.ReadAllText(path), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip }).AsObject();
            var today = DateTime.Today;
            var monday = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
            ShiftDates(Data, (monday - Date(Data["FechaBase"]).Value.Date).Days);
        }

        private static void ShiftDates(JsonNode node, int days)
        {
            if (node is JsonObject obj)
            {
                foreach (var key in obj.Select(p => p.Key).ToList())
                {
                    if (IsDate(obj[key])) obj[key] = Date(obj[key]).Value.AddDays(days).ToString("yyyy-MM-ddTHH:mm:ss");
                    else ShiftDates(obj[key], days);
                }
            }
            else if (node is JsonArray arr)
            {
                for (int i = 0; i < arr.Count; i++)
                {
                    if (IsDate(arr[i])) arr[i] = Date(arr[i]).Value.AddDays(days).ToString("yyyy-MM-ddTHH:mm:ss");
                    else ShiftDates(arr[i], days);
                }
            }
        }

        private static bool IsDate(JsonNode n) => n is JsonValue && n.GetValueKind() == JsonValueKind.String && IsoDate.IsMatch(n.GetValue<string>());

        #region Reading nodes
        /// <summary>
        /// The text of a value: strings as they are, numbers and booleans as JSON, null as null.
        /// </summary>
        public static string Str(JsonNode n)
        {
            if (n == null || n.GetValueKind() == JsonValueKind.Null) return null;
            return n.GetValueKind() == JsonValueKind.String ? n.GetValue<string>() : n.ToJsonString();
        }

        public static int? Int(JsonNode n) => int.TryParse(Str(n), NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : (int?)null;

        /// <summary>
        /// A date as its clock time, whether or not it carries an offset.
        /// </summary>
        public static DateTime? Date(JsonNode n) => DateTimeOffset.TryParse(Str(n), CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var d) ? d.DateTime : (DateTime?)null;

        public IEnumerable<JsonObject> Items(string list) => (Data[list] as JsonArray ?? new JsonArray()).Select(n => n.AsObject());

        public JsonObject Master => Data["Maestros"].AsObject();

        public bool InMaster(string list, string value) => Master[list].AsArray().Any(m => Str(m["Valor"]) == value);
        #endregion

        #region Users
        public JsonObject FindUser(string username) => Items("Usuarios").FirstOrDefault(u => string.Equals(Str(u["Usuario"]), username?.Trim(), StringComparison.OrdinalIgnoreCase));

        public static string Service(JsonObject user) => Str(user["Servicio"]);

        public static bool Registered(JsonObject user) => user["Registrado"]?.GetValue<bool>() == true;

        /// <summary>
        /// The JSON name of the account in the login answer: Cuenta, CuentaSAD or CuentaTAD.
        /// </summary>
        public static string AccountKey(JsonObject user) => Service(user) switch { "SAD" => "CuentaSAD", "TAD" => "CuentaTAD", _ => "Cuenta" };

        public static JsonObject Account(JsonObject user) => user[AccountKey(user)].AsObject();

        /// <summary>
        /// The app user id the app sends back (AppId; IdUsuario for TAD).
        /// </summary>
        public static int? AppId(JsonObject user) => Int(Account(user)[Service(user) == "TAD" ? "IdUsuario" : "AppId"]);

        /// <summary>
        /// The residents of a family (RES) or telecare (TAD) account; none for SAD.
        /// </summary>
        public static IEnumerable<JsonObject> Residents(JsonObject user) => (Account(user)["Residentes"] as JsonArray ?? new JsonArray()).Select(n => n.AsObject());

        public static bool OwnsResident(JsonObject user, string key, string value) => value != null && Residents(user).Any(r => Str(r[key]) == value);

        public static string Phone(JsonObject user)
        {
            var acc = Account(user);
            return Str(acc["Telefono1"]) ?? Str(acc["PersonMobilePhone"]) ?? Str(acc["Phone"]);
        }
        #endregion

        #region Sessions and codes
        public string OpenSession(JsonObject user)
        {
            var id = Guid.NewGuid().ToString("N");
            _sessions[id] = (user, DateTime.Now);
            return id;
        }

        /// <summary>
        /// The user of an open session, or null when the id is unknown or has been idle too long.
        /// </summary>
        public JsonObject UserOf(string sessionId)
        {
            if (string.IsNullOrEmpty(sessionId) || !_sessions.TryGetValue(sessionId, out var s)) return null;
            if (DateTime.Now - s.LastSeen > _sessionTimeout)
            {
                _sessions.Remove(sessionId);
                return null;
            }
            _sessions[sessionId] = (s.User, DateTime.Now);
            return s.User;
        }

        /// <summary>
        /// Makes the six-digit code that confirms a new PIN, and prints the SMS that would carry it.
        /// </summary>
        public void SendCode(JsonObject user, string pin, bool registering)
        {
            var code = Random.Shared.Next(100000, 1000000).ToString(CultureInfo.InvariantCulture);
            _codes[Str(user["Usuario"])] = new PendingCode(code, pin, registering);
            Console.WriteLine($"[SMS] {Phone(user)} ({Str(user["Usuario"])}): Su código de confirmación es {code}");
        }

        public PendingCode CodeOf(string username) => _codes.TryGetValue(username ?? "", out var c) ? c : null;

        public void ClearCode(string username) => _codes.Remove(username);

        /// <summary>
        /// Appends a record to a list of the store (created when missing) and returns its number.
        /// </summary>
        public int Append(string list, JsonObject record)
        {
            if (Data[list] == null) Data[list] = new JsonArray();
            var id = _nextRecordId++;
            record["Numero"] = id;
            Data[list].AsArray().Add(record);
            return id;
        }
        #endregion
    }

    /// <summary>
    /// A code sent by SMS and the PIN it confirms, for a sign-up or a PIN change.
    /// </summary>
    public record PendingCode(string Code, string Pin, bool Registering);
}
