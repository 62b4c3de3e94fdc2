using lanreVo.EER;

namespace lanreVo.ERER
{
    /// <summary>
    /// Diagram data of a TimeER model: the EER data, whose shapes carry their timestamps.
    /// </summary>
    public interface IDataTimeER : IDataEER
    {
    }
}
