// Stand-in for the broker's back office, part 2: each client's watchlist templates. Results are the gateway's
// trading error codes (positive, as the app parses them without a sign), 0 on success.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gateway
{
    public partial class Store
    {
        public const int MaxTemplates = 10;
        public const int MaxCodes = 150;

        private int _nextTemplateId = 1;

        public List<Watchlist> Watchlists(Client client)
        {
            lock (_lock)
            {
                return client.Watchlists.Select(w => new Watchlist { ID = w.ID, TemplateName = w.TemplateName, CodeList = w.CodeList, Default = w.Default }).ToList();
            }
        }

        public int AddWatchlist(Client client, string name, string codeList, out string id)
        {
            lock (_lock)
            {
                id = null;
                var error = CheckWatchlist(client, null, name, codeList, out var codes);
                if (error == 0 && client.Watchlists.Count >= MaxTemplates)
                {
                    error = 1004;
                }
                if (error != 0)
                {
                    return error;
                }
                id = (_nextTemplateId++).ToString();
                client.Watchlists.Add(new Watchlist { ID = id, TemplateName = name.Trim(), CodeList = codes, Default = client.Watchlists.Count == 0 });
                return 0;
            }
        }

        public int UpdateWatchlist(Client client, string id, string name, string codeList)
        {
            lock (_lock)
            {
                var watchlist = client.Watchlists.FirstOrDefault(w => w.ID == id);
                if (watchlist == null)
                {
                    return 1002;
                }
                var error = CheckWatchlist(client, watchlist, name, codeList, out var codes);
                if (error == 0)
                {
                    watchlist.TemplateName = name.Trim();
                    watchlist.CodeList = codes;
                }
                return error;
            }
        }

        /// <summary>Deleting the default template makes the first remaining one the default.</summary>
        public int DeleteWatchlist(Client client, string id)
        {
            lock (_lock)
            {
                var watchlist = client.Watchlists.FirstOrDefault(w => w.ID == id);
                if (watchlist == null)
                {
                    return 1002;
                }
                client.Watchlists.Remove(watchlist);
                if (watchlist.Default && client.Watchlists.Count > 0)
                {
                    client.Watchlists[0].Default = true;
                }
                return 0;
            }
        }

        public int SetDefaultWatchlist(Client client, string id)
        {
            lock (_lock)
            {
                var watchlist = client.Watchlists.FirstOrDefault(w => w.ID == id);
                if (watchlist == null)
                {
                    return 1002;
                }
                foreach (var other in client.Watchlists)
                {
                    other.Default = other == watchlist;
                }
                return 0;
            }
        }

        /// <summary>Name given and unique for the client; codes known, at most 150, kept in order without repeats.</summary>
        private int CheckWatchlist(Client client, Watchlist self, string name, string codeList, out string codes)
        {
            codes = null;
            if (string.IsNullOrWhiteSpace(name))
            {
                return 1005;
            }
            if (client.Watchlists.Any(w => w != self && string.Equals(w.TemplateName, name.Trim(), StringComparison.OrdinalIgnoreCase)))
            {
                return 1001;
            }
            var list = (codeList ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(c => c.ToUpperInvariant()).Distinct().ToList();
            if (list.Any(c => FindStock(c) == null))
            {
                return 1006;
            }
            if (list.Count > MaxCodes)
            {
                return 1003;
            }
            codes = string.Join(",", list);
            return 0;
        }
    }
}
