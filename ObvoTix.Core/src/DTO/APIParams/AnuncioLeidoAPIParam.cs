using Newtonsoft.Json;

namespace ObvoTix.Core.DTO.APIParams
{
    /// <summary>
    /// Parámetros de la llamada a la función Web para establecer un anuncio como leído
    /// </summary>
    public class AnuncioLeidoAPIParam : BaseAPIParam
    {
        /// <summary>
        /// El código del anuncio a marcar como leído
        /// </summary>
        [JsonProperty("AnuncioId")]
        public int IdAnnouncement { get; set; }

        /// <summary>
        /// El código del usuario que lee el anuncio
        /// </summary>
        [JsonProperty("UsuarioId")]
        public int IdAppUser { get; set; }
    }
}
