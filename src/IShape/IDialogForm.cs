/*
 * Operations that a dialog form supports for its new and edit modes.
 */
namespace lanreVo.IShape
{
    public interface IDialogForm
    {
        string GetError();

        void SetNew();

        void SetEdit();

        void InitNew();

        void InitEdit();
    }
}
