/*
 * Contract for inserting a block for one Civil 3D COGO point and returning an errGridItem.
 */
using Autodesk.Civil.DatabaseServices;

using Cogo2Block.UI;

namespace Cogo2Block.InsertBlock {
    interface IInsertBlock {
        errGridItem insertBlock(CogoPoint cogoPt);
    }
}
