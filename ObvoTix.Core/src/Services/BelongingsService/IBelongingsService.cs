/*
 * Looks up belongings by an integer idGCR, returning either the full list or only their count.
 */
using ObvoTix.Core.DTO;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObvoTix.Core.Services.BelongingsService
{
    public interface IBelongingsService
    {
        Task<List<Belonging>> GetBelongings(int idGCR);
        Task<int> GetBelongingsCount(int idGCR);
    }
}
