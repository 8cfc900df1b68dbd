namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Anuncio pendiente de leer por el usuario. AnnouncementType is "P" (plain text) or "H" (HTML).
    /// </summary>
    public class Announcement : BaseDTO
    {
        [Newtonsoft.Json.JsonProperty("ID")]
        public int ID { get; set; }

        [Newtonsoft.Json.JsonProperty("Tipo")]
        public string AnnouncementType { get; set; }

        [Newtonsoft.Json.JsonProperty("Texto")]
        public string Text { get; set; }
    }
}
