// Stand-in for the app's care-home REST API: every path the app's services call, answered from the in-memory store.
using System.Globalization;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using ApiServer;
using static ApiServer.Store;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var store = new Store(Path.Combine(AppContext.BaseDirectory, "data.json"), TimeSpan.FromMinutes(builder.Configuration.GetValue("SessionMinutes", 30.0)));
var app = builder.Build();
// The app's base address ends in /api; the paths are answered with and without it.
app.UsePathBase("/api");
app.UseRouting();

var jsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

IResult Json(JsonObject body) => Results.Text(body.ToJsonString(jsonOptions), "application/json; charset=utf-8");
IResult Text(int status, string message) => Results.Text(message, "text/plain; charset=utf-8", Encoding.UTF8, status);
IResult Bad(string message) => Text(400, message);
IResult NotYours() => Text(403, "Los datos pedidos no pertenecen al usuario de la sesión.");
IResult NotFound(string what) => Text(404, what + " no encontrado.");
IResult Done(string sid, bool ok, string message) => Json(new JsonObject { ["SesionId"] = sid, ["FinOK"] = ok, ["Mensaje"] = message });
IResult Entity(string sid, JsonNode entity) => Json(new JsonObject { ["SesionId"] = sid, ["Entidad"] = entity });
IResult Count(string sid, int n) => Json(new JsonObject { ["SesionId"] = sid, ["Number"] = n });
JsonArray ArrayOf(IEnumerable<JsonObject> items) => new JsonArray(items.Select(i => i.DeepClone()).ToArray());
string Seg(HttpContext ctx, string key) => ctx.Request.RouteValues[key]?.ToString();
DateTime? Day(string text, string format) => DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : (DateTime?)null;

// A GET that needs a session (?SesionId=), answered under the store lock.
void Get(string pattern, Func<HttpContext, JsonObject, string, IResult> handler) => app.MapGet(pattern, (HttpContext ctx) =>
{
    lock (store)
    {
        string sid = ctx.Request.Query["SesionId"];
        var user = store.UserOf(sid);
        return user == null ? Text(401, "Sesión no válida o caducada.") : handler(ctx, user, sid);
    }
});

// A JSON PUT/POST whose body carries SesionId.
void Send(string method, string pattern, Func<JsonObject, JsonObject, string, IResult> handler) => app.MapMethods(pattern, new[] { method }, async (HttpContext ctx) =>
{
    JsonObject body;
    try { body = (await JsonNode.ParseAsync(ctx.Request.Body)) as JsonObject; }
    catch (JsonException) { body = null; }
    if (body == null) return Bad("El cuerpo de la petición no es un objeto JSON.");
    lock (store)
    {
        var sid = Str(body["SesionId"]);
        var user = store.UserOf(sid);
        return user == null ? Text(401, "Sesión no válida o caducada.") : handler(body, user, sid);
    }
});

// A form POST of the sign-in calls, with no session; the values come trimmed.
void Form(string pattern, Func<Func<string, string>, IResult> handler) => app.MapPost(pattern, async (HttpContext ctx) =>
{
    IFormCollection form = ctx.Request.HasFormContentType ? await ctx.Request.ReadFormAsync() : FormCollection.Empty;
    lock (store) return handler(key => form[key].ToString().Trim());
});

#region Centres
JsonObject CenterOut(JsonObject c, double? lon, double? lat)
{
    var o = c.DeepClone().AsObject();
    var codes = c["TiposCentro"].AsArray().Select(Str).ToList();
    o["TiposCentro"] = ArrayOf(store.Master["MaestroTipoCentro"].AsArray().Select(t => t.AsObject()).Where(t => codes.Contains(Str(t["CodigoTipoCentro"]))));
    o["Distancia"] = lon == null ? 0 : Math.Round(Distance(lon.Value, lat.Value, c["Longitud"].GetValue<double>(), c["Latitud"].GetValue<double>()));
    return o;
}

// Metres between two points on the Earth (haversine).
static double Distance(double lon1, double lat1, double lon2, double lat2)
{
    double rad(double x) => x * Math.PI / 180;
    var a = Math.Pow(Math.Sin(rad(lat2 - lat1) / 2), 2) + Math.Cos(rad(lat1)) * Math.Cos(rad(lat2)) * Math.Pow(Math.Sin(rad(lon2 - lon1) / 2), 2);
    return 6371000 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
}

// Lower case without accents, for the free-text search.
static string Plain(string s) => new string((s ?? "").Normalize(NormalizationForm.FormD).Where(ch => CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark).ToArray()).ToLowerInvariant();

JsonObject CenterBy(string key, string value) => store.Items("Centros").FirstOrDefault(c => Str(c[key]) == value);

IResult Blogs(string sid, JsonObject center, string max)
{
    if (center == null) return NotFound("Centro");
    if (!int.TryParse(max, out var n) || n < 0) return Bad("Número de entradas no válido.");
    var entries = store.Items("Blogs").Where(b => Str(b["IdCentroWP"]) == Str(center["IdCentroWP"])).OrderByDescending(b => Date(b["FechaPublicacion"])).Take(n)
        .Select(b => { var o = b.DeepClone().AsObject(); o["Fecha"] = Date(b["FechaPublicacion"])?.ToString("dd/MM/yyyy"); return o; });
    return Entity(sid, new JsonArray(entries.ToArray()));
}

IResult Employees(string sid, JsonObject center) =>
    center == null ? NotFound("Centro") : Entity(sid, ArrayOf(store.Items("Empleados").Where(e => Str(e["IdCentro"]) == Str(center["IdCentro"]))));

app.MapGet("/CentrosCercanos", (HttpContext ctx) =>
{
    var q = ctx.Request.Query;
    double? lon = null, lat = null;
    if (!string.IsNullOrEmpty(q["GeoLocalizacion"]))
    {
        var m = Regex.Match(q["GeoLocalizacion"].ToString(), @"^\s*POINT\s*\(\s*(-?[\d.]+)\s+(-?[\d.]+)\s*\)\s*$", RegexOptions.IgnoreCase);
        if (!m.Success) return Bad("GeoLocalizacion no válida: se espera POINT (longitud latitud).");
        lon = double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
        lat = double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
    }
    string province = q["Provincia"], text = Plain(q["Texto"]);
    var types = q["TipoCentro"].ToString().Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    lock (store)
    {
        var found = store.Items("Centros")
            .Where(c => string.IsNullOrEmpty(province) || Str(c["CodigoProvincia"]) == province)
            .Where(c => types.Length == 0 || c["TiposCentro"].AsArray().Any(t => types.Contains(Str(t))))
            .Where(c => text.Length == 0 || new[] { "Titulo", "Localidad", "Direccion", "DescProvincia", "CodigoPostal" }.Any(k => Plain(Str(c[k])).Contains(text)))
            .Select(c => CenterOut(c, lon, lat));
        found = lon == null ? found.OrderBy(c => Str(c["Titulo"])) : found.OrderBy(c => c["Distancia"].GetValue<double>());
        return Entity(null, new JsonArray(found.ToArray()));
    }
});

Get("/Centros/{id}", (ctx, user, sid) => CenterBy("IdCentroWP", Seg(ctx, "id")) is JsonObject c ? Entity(sid, CenterOut(c, null, null)) : NotFound("Centro"));
Get("/CentroTAD/{id}", (ctx, user, sid) => CenterBy("IdCentro", Seg(ctx, "id")) is JsonObject c ? Entity(sid, CenterOut(c, null, null)) : NotFound("Centro"));
Get("/EmpleadosCentro/{id}", (ctx, user, sid) => Employees(sid, CenterBy("IdCentroNAV", Seg(ctx, "id"))));
Get("/EmpleadosCentroTAD/{id}", (ctx, user, sid) => Employees(sid, CenterBy("IdCentro", Seg(ctx, "id"))));
Get("/Blogs/{id}/{max}", (ctx, user, sid) => Blogs(sid, CenterBy("IdCentroWP", Seg(ctx, "id")), Seg(ctx, "max")));
Get("/BlogsTAD/{id}/{max}", (ctx, user, sid) => Blogs(sid, CenterBy("IdCentro", Seg(ctx, "id")), Seg(ctx, "max")));
#endregion

#region Public data
app.MapGet("/Maestros", () => { lock (store) { var m = store.Master.DeepClone().AsObject(); m["SesionId"] = null; return Json(m); } });

app.MapGet("/UltimasNoticias/{max}", (string max) =>
{
    if (!int.TryParse(max, out var n) || n < 0) return Bad("Número de noticias no válido.");
    lock (store) return Entity(null, ArrayOf(store.Items("Noticias").OrderByDescending(x => Int(x["IdNoticia"])).Take(n)));
});
#endregion

#region Family (RES) resident data
// Lists of a resident of the session user, found by the resident's key that the app sends.
void ResidentList(string path, string residentKey, Func<HttpContext, JsonObject, string, IEnumerable<JsonObject>> items, bool count = false) =>
    Get(path, (ctx, user, sid) =>
    {
        var id = Seg(ctx, "id");
        if (!OwnsResident(user, residentKey, id)) return NotYours();
        var found = items(ctx, Residents(user).First(r => Str(r[residentKey]) == id), id);
        if (found == null) return Bad("Fecha no válida: se espera yyyyMMdd.");
        return count ? Count(sid, found.Count()) : Entity(sid, ArrayOf(found));
    });

IEnumerable<JsonObject> Belongings(HttpContext ctx, JsonObject r, string id) => store.Items("Enseres").Where(b => Str(b["IdGCR"]) == id).OrderByDescending(b => Date(b["FechaAlta"]));
IEnumerable<JsonObject> Invoices(HttpContext ctx, JsonObject r, string id) =>
    r["AccesoFacturas"]?.GetValue<bool>() == true ? store.Items("Facturas").Where(f => Str(f["IdResidenteNAV"]) == id).OrderByDescending(f => Date(f["FechaFactura"])) : Enumerable.Empty<JsonObject>();
IEnumerable<JsonObject> Reports(HttpContext ctx, JsonObject r, string id) => store.Items("InformesFamilia").Where(f => Str(f["IdEpisodio"]) == id).OrderByDescending(f => Date(f["FechaInforme"]));
IEnumerable<JsonObject> Events(HttpContext ctx, JsonObject r, string id)
{
    DateTime? from = Day(Seg(ctx, "from"), "yyyyMMdd"), to = Day(Seg(ctx, "to"), "yyyyMMdd");
    if (from == null || to == null) return null;
    return store.Items("Eventos").Where(e => Str(e["IdEpisodio"]) == id && Date(e["FechaEvento"])?.Date >= from && Date(e["FechaEvento"])?.Date <= to).OrderBy(e => Date(e["FechaEvento"]));
}
IEnumerable<JsonObject> Pharmacy(HttpContext ctx, JsonObject r, string id)
{
    var day = Day(Seg(ctx, "date"), "yyyyMMdd");
    if (day == null) return null;
    return store.Items("Farma").Where(p => Str(p["IdEpisodio"]) == id && Date(p["PlanFechaInicio"])?.Date <= day && (Date(p["PlanFechaFin"]) == null || Date(p["PlanFechaFin"]).Value.Date >= day));
}

ResidentList("/Enseres/{id}", "IdGCR__c", Belongings);
ResidentList("/EnseresCount/{id}", "IdGCR__c", Belongings, true);
ResidentList("/Facturas/{id}", "IdNAV_RES__c", Invoices);
ResidentList("/FacturasCount/{id}", "IdNAV_RES__c", Invoices, true);
ResidentList("/Eventos/{id}/{from}/{to}", "IdEpisodioGCR", Events);
ResidentList("/InformesFamilia/{id}", "IdEpisodioGCR", Reports);
ResidentList("/InformesFamiliaCount/{id}", "IdEpisodioGCR", Reports, true);
ResidentList("/Farma/{id}/{date}", "IdEpisodioGCR", Pharmacy);
ResidentList("/FarmaCount/{id}/{date}", "IdEpisodioGCR", Pharmacy, true);

Get("/InformeFamilia/{id}", (ctx, user, sid) =>
{
    var report = store.Items("InformesFamilia").FirstOrDefault(f => Str(f["IdInformeFamilia"]) == Seg(ctx, "id"));
    if (report == null) return NotFound("Informe");
    return OwnsResident(user, "IdEpisodioGCR", Str(report["IdEpisodio"])) ? Entity(sid, report.DeepClone()) : NotYours();
});

IResult PersonalPlans(HttpContext ctx, JsonObject user, string sid, bool count)
{
    var resident = Seg(ctx, "res");
    if (Str(Account(user)["Id"]) != Seg(ctx, "fam") || !OwnsResident(user, "Id", resident)) return NotYours();
    var plans = store.Items("PlanesPersonales").Where(p => Str(p["IdResidente"]) == resident);
    return count ? Count(sid, plans.Count()) : Entity(sid, ArrayOf(plans));
}
Get("/PlanesPersonales/{fam}/{res}", (ctx, user, sid) => PersonalPlans(ctx, user, sid, false));
Get("/PlanesPersonalesCount/{fam}/{res}", (ctx, user, sid) => PersonalPlans(ctx, user, sid, true));
#endregion

#region Home care (SAD) and telecare (TAD)
Get("/SADFacturas/{id}", (ctx, user, sid) =>
{
    var id = Seg(ctx, "id");
    if (Service(user) != "SAD" || (Str(Account(user)["NumDoc"]) != id && Str(Account(user)["IdAtendido"]) != id)) return NotYours();
    return Entity(sid, ArrayOf(store.Items("SADFacturas").Where(f => Str(f["NumDoc"]) == Str(Account(user)["NumDoc"])).OrderByDescending(f => Date(f["FechaDocumento"]))));
});

Get("/SADCronos/{id}/{center}/{from}/{to}", (ctx, user, sid) =>
{
    if (Service(user) != "SAD" || Str(Account(user)["NumDoc"]) != Seg(ctx, "id") || Str(Account(user)["IdDelegacion"]) != Seg(ctx, "center")) return NotYours();
    DateTime? from = Day(Seg(ctx, "from"), "yyyy-MM-dd"), to = Day(Seg(ctx, "to"), "yyyy-MM-dd");
    if (from == null || to == null) return Bad("Fecha no válida: se espera yyyy-MM-dd.");
    return Entity(sid, ArrayOf(store.Items("SADCronos").Where(s => Str(s["NumDoc"]) == Seg(ctx, "id") && Date(s["Fecha"])?.Date >= from && Date(s["Fecha"])?.Date <= to).OrderBy(s => Date(s["Fecha"]))));
});

void TadList(string path, Func<JsonObject, string, IEnumerable<JsonObject>> items) => Get(path, (ctx, user, sid) =>
{
    var id = Seg(ctx, "id");
    return Service(user) == "TAD" && OwnsResident(user, "IdResidente", id) ? Entity(sid, ArrayOf(items(Residents(user).First(r => Str(r["IdResidente"]) == id), id))) : NotYours();
});
TadList("/TADActividades/{id}", (r, id) => store.Items("TADActividades").Where(a => Str(a["IdResidente"]) == id).OrderBy(a => Date(a["Fecha"])));
TadList("/TADDispositivos/{id}", (r, id) => store.Items("TADDispositivos").Where(d => Str(d["IdResidente"]) == id));
TadList("/TADSituaciones/{id}", (r, id) => r["Situaciones"].AsArray().Select(s => s.AsObject()).OrderByDescending(s => Date(s["FechaInicio"])));
#endregion

#region Sign-in, sign-up and password recovery
Form("/Login", f =>
{
    if (f("Usuario") == "" || f("Password") == "") return Bad("Introduzca el usuario y la contraseña.");
    var user = store.FindUser(f("Usuario"));
    if (user != null && !Registered(user)) return Bad("El usuario aún no está registrado. Regístrese antes de iniciar sesión.");
    if (user == null || Str(user["Password"]) != f("Password")) return Bad("Usuario o contraseña incorrectos.");
    var account = Account(user).DeepClone().AsObject();
    if (user["Anuncios"] is JsonArray pending && pending.Count > 0) account["Anuncio"] = pending[0].DeepClone();
    return Json(new JsonObject { ["SesionId"] = store.OpenSession(user), [AccountKey(user)] = account });
});

Form("/ValidateLogin", f =>
{
    if (f("Usuario") == "") return Bad("Introduzca el nombre de usuario.");
    var user = store.FindUser(f("Usuario"));
    if (user == null) return Done(null, false, $"El usuario {f("Usuario")} no figura en nuestros servicios. Consulte con su centro.");
    if (Registered(user)) return Done(null, false, $"El usuario {f("Usuario")} ya está registrado. Inicie sesión o recupere su contraseña.");
    return Done(null, true, Service(user));
});

Form("/ValidateRemember", f =>
{
    if (f("Usuario") == "") return Bad("Introduzca el nombre de usuario.");
    var user = store.FindUser(f("Usuario"));
    if (user == null) return Done(null, false, $"El usuario {f("Usuario")} no figura en nuestros servicios.");
    if (!Registered(user)) return Done(null, false, $"El usuario {f("Usuario")} aún no está registrado. Regístrese primero.");
    return Done(null, true, Service(user));
});

// The checks shared by sign-up and recovery; null when the new password or PIN may be stored.
string CheckNewPassword(JsonObject user, Func<string, string> f)
{
    if (f("Servicio") != Service(user)) return $"El usuario {f("Usuario")} no es usuario del servicio {f("Servicio")}.";
    if (f("Password") != f("RePassword")) return "Las contraseñas no coinciden.";
    if (Service(user) != "RES") return Regex.IsMatch(f("Password"), @"^\d{4}$") ? null : "El PIN debe tener cuatro dígitos.";
    if (!string.Equals(f("Email"), Str(user["Email"]), StringComparison.OrdinalIgnoreCase)) return "El correo electrónico no coincide con el que consta en su ficha.";
    var p = f("Password");
    return p.Length >= 8 && p.Any(char.IsUpper) && p.Any(char.IsLower) && p.Any(char.IsDigit) ? null : "La contraseña debe tener al menos 8 caracteres, con mayúsculas, minúsculas y números.";
}

string SmsSent(JsonObject user) => $"Le hemos enviado un SMS con el código de confirmación al teléfono terminado en {new string(Phone(user).Where(char.IsDigit).ToArray())[^3..]}.";

Form("/CreateLogin", f =>
{
    var user = store.FindUser(f("Usuario"));
    if (user == null) return Done(null, false, $"El usuario {f("Usuario")} no figura en nuestros servicios.");
    if (Registered(user)) return Done(null, false, $"El usuario {f("Usuario")} ya está registrado.");
    var error = CheckNewPassword(user, f);
    if (error != null) return Done(null, false, error);
    user["NoPublicidad"] = f("NoPublicidad").Equals("true", StringComparison.OrdinalIgnoreCase);
    if (Service(user) != "RES")
    {
        store.SendCode(user, f("Password"), true);
        return Done(null, true, SmsSent(user));
    }
    user["Password"] = f("Password");
    user["Registrado"] = true;
    return Done(null, true, "Registro completado. Ya puede iniciar sesión con su usuario y contraseña.");
});

Form("/RememberLogin", f =>
{
    var user = store.FindUser(f("Usuario"));
    if (user == null) return Done(null, false, $"El usuario {f("Usuario")} no figura en nuestros servicios.");
    if (!Registered(user)) return Done(null, false, $"El usuario {f("Usuario")} aún no está registrado.");
    var error = CheckNewPassword(user, f);
    if (error != null) return Done(null, false, error);
    if (Service(user) != "RES")
    {
        store.SendCode(user, f("Password"), false);
        return Done(null, true, SmsSent(user));
    }
    user["Password"] = f("Password");
    return Done(null, true, "Contraseña cambiada. Ya puede iniciar sesión con la nueva contraseña.");
});

IResult Confirm(Func<string, string> f, string service)
{
    var user = store.FindUser(f("Usuario"));
    if (user == null || Service(user) != service) return Done(null, false, $"El usuario {f("Usuario")} no es usuario del servicio {service}.");
    var pending = store.CodeOf(Str(user["Usuario"]));
    if (pending == null) return Done(null, false, "No hay ningún código pendiente de confirmar para este usuario.");
    if (f("Codigo") != pending.Code) return Done(null, false, "El código de confirmación no es correcto.");
    user["Password"] = pending.Pin;
    user["Registrado"] = true;
    store.ClearCode(Str(user["Usuario"]));
    return Done(null, true, pending.Registering ? "Registro completado. Ya puede iniciar sesión con su usuario y su PIN." : "PIN cambiado. Ya puede iniciar sesión con su nuevo PIN.");
}
Form("/ConfirmSADCode", f => Confirm(f, "SAD"));
Form("/ConfirmTADCode", f => Confirm(f, "TAD"));
#endregion

#region User data, welcome, announcements and notifications
Send("PUT", "/DatosPersonales", (body, user, sid) =>
{
    if (body["Cuenta"] is not JsonObject c) return Bad("Faltan los datos de la cuenta (Cuenta).");
    if (Service(user) != "RES" || Str(c["Id"]) != Str(Account(user)["Id"])) return Done(sid, false, "Los datos no corresponden al usuario de la sesión.");
    if (string.IsNullOrWhiteSpace(Str(c["FirstName"])) || string.IsNullOrWhiteSpace(Str(c["LastName"]))) return Done(sid, false, "El nombre y los apellidos son obligatorios.");
    if (!string.IsNullOrEmpty(Str(c["Codigo_provincia__c"])) && !store.InMaster("MaestroProvinciaSF", Str(c["Codigo_provincia__c"]))) return Done(sid, false, "La provincia no es válida.");
    if (!string.IsNullOrEmpty(Str(c["Pais__c"])) && !store.InMaster("MaestroPaisSF", Str(c["Pais__c"]))) return Done(sid, false, "El país no es válido.");
    var account = Account(user);
    foreach (var key in new[] { "FirstName", "LastName", "Phone", "PersonMobilePhone", "Calle__c", "Ciudad__c", "Codigo_postal__c", "Codigo_provincia__c", "Pais__c" })
        account[key] = Str(c[key]);
    account["Name"] = $"{Str(c["FirstName"])} {Str(c["LastName"])}";
    return Done(sid, true, "Datos personales guardados.");
});

Send("POST", "/BienvenidaMostrada", (body, user, sid) =>
{
    Account(user)["Bienvenida"] = 2;
    return Done(sid, true, "Bienvenida mostrada.");
});

Send("POST", "/AnuncioLeido", (body, user, sid) =>
{
    if (Int(body["UsuarioId"]) != AppId(user)) return Done(sid, false, "El usuario no corresponde a la sesión.");
    var pending = user["Anuncios"].AsArray();
    var read = pending.FirstOrDefault(a => Int(a["ID"]) == Int(body["AnuncioId"]));
    if (read == null) return Done(sid, false, "El anuncio no está pendiente para este usuario.");
    pending.Remove(read);
    return Done(sid, true, "Anuncio marcado como leído.");
});

Get("/ConfigNotificaciones/{id}", (ctx, user, sid) =>
    Service(user) == "RES" && Str(Account(user)["CIF_NIF__c"]) == Seg(ctx, "id")
        ? Json(new JsonObject { ["SesionId"] = sid, ["UsuarioId"] = AppId(user), ["Configuracion"] = user["Configuracion"].DeepClone() })
        : NotYours());

Send("PUT", "/ConfigNotificaciones", (body, user, sid) =>
{
    if (body["Configuracion"] is not JsonObject config || config.Any(p => p.Value?.GetValueKind() is not (JsonValueKind.True or JsonValueKind.False)))
        return Bad("Configuracion debe ser un objeto con valores true o false.");
    if (Service(user) != "RES" || Int(body["UsuarioId"]) != AppId(user)) return Done(sid, false, "La configuración no corresponde al usuario de la sesión.");
    foreach (var p in config) user["Configuracion"][p.Key] = p.Value.GetValue<bool>();
    return Done(sid, true, "Configuración de notificaciones guardada.");
});
#endregion

#region Requests to the centre
Send("PUT", "/CrearSolicitudCentro", (body, user, sid) =>
{
    if (body["Registro"] is not JsonObject r) return Bad("Faltan los datos de la solicitud (Registro).");
    if (Service(user) != "RES" || Int(r["IdUsuarioApp"]) != AppId(user)) return Done(sid, false, "La solicitud no corresponde al usuario de la sesión.");
    var resident = Residents(user).FirstOrDefault(x => Int(x["AppId"]) == Int(r["IdResidente"]));
    if (resident == null) return Done(sid, false, "El residente no corresponde a ninguno de sus familiares.");
    if (Int(r["IdCentro"]) != Int(resident["IdCentro"])) return Done(sid, false, "El centro no corresponde al del residente.");
    DateTime? from = Date(r["FechaDesde"]), to = Date(r["FechaHasta"]);
    if (from == null) return Done(sid, false, "Indique la fecha.");
    if (from.Value.Date < DateTime.Today) return Done(sid, false, "La fecha no puede ser anterior a hoy.");
    string message;
    switch (Str(r["TipoSolicitud"]))
    {
        case "Salida":
            if (to == null || to < from) return Done(sid, false, "La fecha de regreso debe ser posterior a la de salida.");
            message = $"Solicitud de salida del {from:dd/MM/yyyy HH:mm} al {to:dd/MM/yyyy HH:mm} registrada con el número {{0}}. El centro se pondrá en contacto con usted.";
            break;
        case "ComeConNosotros":
            if ((Int(r["ValorNumerico1"]) ?? 0) < 1) return Done(sid, false, "Indique el número de comensales.");
            if (!store.InMaster("MaestroComida", Str(r["ValorCadena1"]))) return Done(sid, false, "El servicio de comida no es válido.");
            message = $"Reserva de {Int(r["ValorNumerico1"])} comensales ({Str(r["ValorCadena1"])}) para el {from:dd/MM/yyyy} registrada con el número {{0}}.";
            break;
        default:
            return Done(sid, false, "Tipo de solicitud no válido.");
    }
    return Done(sid, true, string.Format(message, store.Append("Solicitudes", r.DeepClone().AsObject())));
});

Send("PUT", "/CrearTarea", (body, user, sid) =>
{
    if (body["Registro"] is not JsonObject r) return Bad("Faltan los datos de la petición (Registro).");
    if (Service(user) != "RES" || Str(r["IdUsuario"]) != Str(Account(user)["Id"])) return Done(sid, false, "La petición no corresponde al usuario de la sesión.");
    if (!OwnsResident(user, "IdCentroNAV", Str(r["IdCentroNAV"]))) return Done(sid, false, "El centro no corresponde a ninguno de sus familiares.");
    if (string.IsNullOrWhiteSpace(Str(r["Descripcion"]))) return Done(sid, false, "Describa el motivo de la reunión.");
    var task = r.DeepClone().AsObject();
    task["Estado"] = "Pendiente";
    return Done(sid, true, $"Petición de reunión registrada con el número {store.Append("Tareas", task)}. El centro le llamará para concertar la cita.");
});

Send("PUT", "/RegistroASR", (body, user, sid) =>
{
    if (body["Registro"] is not JsonObject r) return Bad("Faltan los datos del registro (Registro).");
    if (Service(user) != "RES" || Str(r["IdUsuario"]) != Str(Account(user)["Id"])) return Done(sid, false, "El registro no corresponde al usuario de la sesión.");
    var resident = Residents(user).FirstOrDefault(x => Str(x["Id"]) == Str(r["IdResidente"]));
    if (resident == null || Str(resident["IdCentroNAV"]) != Str(r["IdCentroNAV"])) return Done(sid, false, "El residente o el centro no corresponden a ninguno de sus familiares.");
    if (!store.InMaster("MaestroASRTipo", Str(r["Tipo"]))) return Done(sid, false, "El tipo no es válido.");
    if (!store.InMaster("MaestroASRMotivo", Str(r["Motivo"]))) return Done(sid, false, "El motivo no es válido.");
    if (string.IsNullOrWhiteSpace(Str(r["Descripcion"]))) return Done(sid, false, "Escriba la descripción.");
    var record = r.DeepClone().AsObject();
    record["Estado"] = "Abierto";
    return Done(sid, true, $"{Str(r["Tipo"])} ({Str(r["Motivo"])}) registrada con el número {store.Append("RegistrosASR", record)}. Gracias por su colaboración.");
});
#endregion

app.Run();
