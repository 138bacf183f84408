// Stand-in for the maker's unpublished SST libraries: only what this project calls.
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;

namespace SST.ArchitectureBase { }
namespace SST.Dapper { }
namespace SST.Exceptions { }
namespace SST.Firebase { }
namespace SST.Firebase.Notification.Entities { }
namespace SST.Tafqit { }

namespace SST.ExtensionMethods.Paging
{
    public class PagingDto
    {
        public int PageNumber { get; set; } = 1;
        public int PageSize { get; set; } = 10;
        public string Sort { get; set; } = "Id";
    }

    public class PagingResult<T>
    {
        public T[] Items { get; set; }
        public int TotalCount { get; set; }
    }

    public static class PagingExtensions
    {
        public static async Task<PagingResult<T>> PaginationWithSortingAsync<T>(this IQueryable<T> query, PagingDto dto)
        {
            return new PagingResult<T>
            {
                TotalCount = await query.CountAsync(),
                Items = await query.OrderBy(dto.Sort).Skip((dto.PageNumber - 1) * dto.PageSize).Take(dto.PageSize).ToArrayAsync()
            };
        }
    }
}
