/*
 * A news item as read from the backend, with ids, headline, body text, and image and source URLs.
 * HeadlineURL wraps the headline in an HTML link.
 */
namespace ObvoTix.Core.DTO
{
    public class SARNews : BaseDTO
    {
        [Newtonsoft.Json.JsonProperty("IdNoticia")]
        public string ID { get; set; }

        [Newtonsoft.Json.JsonProperty("IdNoticiaWP")]
        public string IDWP { get; set; }

        [Newtonsoft.Json.JsonProperty("Titulo")]
        public string Headline { get; set; }

        [Newtonsoft.Json.JsonProperty("Texto")]
        public string Text { get; set; }

        [Newtonsoft.Json.JsonProperty("UrlImagen")]
        public string URLImage { get; set; }

        [Newtonsoft.Json.JsonProperty("UrlNoticia")]
        public string URLSource { get; set; }

        /// <summary>
        /// Mind the argument order: {1} is URLSource for the href and {0} is Headline for the link
        /// text. Null values become empty strings.
        /// </summary>
        public string HeadlineURL { get { return string.Format("<a href=\"{1}\">{0}</a>", Headline, URLSource); } }
    }
}
