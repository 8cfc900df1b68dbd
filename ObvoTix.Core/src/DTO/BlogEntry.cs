/*
 * Holds one blog post as read from JSON, with each property bound to its feed key through
 * JsonProperty. It only carries data and computes nothing.
 */
using System;
using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    public class BlogEntry : BaseDTO
    {
        [JsonProperty("IdBlog")]
        public string ID { get; set; }

        [JsonProperty("IdCentroWP")]
        public string CenterID { get; set; }

        /// <summary>
        /// Date stays raw text. DatePublished, by contrast, is parsed into a nullable DateTime and
        /// stays null when its field is null or absent.
        /// </summary>
        [JsonProperty("Fecha")]
        public string Date { get; set; }

        [JsonProperty("FechaPublicacion")]
        public DateTime? DatePublished { get; set; }

        [JsonProperty("Titulo")]
        public string Headline { get; set; }

        [JsonProperty("Texto")]
        public string Text { get; set; }

        [JsonProperty("URLImagen")]
        public string URLImage { get; set; }

        [JsonProperty("URLYoutube")]
        public string URLYoutube { get; set; }

        [JsonProperty("URLVimeo")]
        public string URLVimeo { get; set; }

        [JsonProperty("Tags")]
        public string Tags { get; set; }

        [JsonProperty("Idioma")]
        public string Language { get; set; }
    }
}
