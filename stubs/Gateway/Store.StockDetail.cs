// Stand-in for the broker's back office, stock-detail part: the world indexes the market data vendor sends.
using System.Collections.Generic;

namespace Gateway
{
    public partial class Store
    {
        private List<WorldIndex> _worldIndexes;

        public List<WorldIndex> WorldIndexes => _worldIndexes ??= Read<List<WorldIndex>>("world_indexes");
    }
}
