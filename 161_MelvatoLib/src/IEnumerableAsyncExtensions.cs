/*
 * Runs an async function on every item at once; Task.WhenAll keeps input order in the result and
 * faults if any call fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Melvato.Lib;

public static class IEnumerableAsyncExtensions
{
    public static async Task<IEnumerable<TItem>> SelectAsync<TItem>(this IEnumerable<TItem> enumeration, Func<TItem, Task<TItem>> func)
    {
        return await Task.WhenAll(enumeration.Select(async item => await func(item)));
    }
    
}
