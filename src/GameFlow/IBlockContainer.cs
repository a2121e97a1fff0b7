/*
 * A component that holds blocks, as the editor sees it.
 */
using System.Collections.Generic;

namespace GameFlow
{
    public interface IBlockContainer
    {
        void SetDirty(bool dirty);
        bool IsDirty();
        bool Contains(Block block);
        List<Block> GetBlocks();
    }
}
