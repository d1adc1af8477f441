// Interfaces that frmDraw's pieces list in their base lists and that stand nowhere else in the
// tree. No member of them is called; the drawing window only carries them as markers.
namespace AldaVio
{
    public interface IGlobalDraw { }
    public interface IOpenDocument { }
    public interface IDrawing { }
    public interface IWCEmpty { }
    public interface IDrawingHost { }
    public interface IBaseForm { }
    public interface IFDrawingFormHandler { }
    public interface IDataProviderForAnalyzer { }
}

namespace AldaVio.Security
{
    public interface ISecuredForm { }
}

namespace KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG
{
    public interface GODOLMFBGLMIBGBJLPLANHPFMNDNHDPIGBNO { }
}
