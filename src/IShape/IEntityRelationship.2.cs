using System.Collections.Generic;
using System.Drawing;

namespace lanreVo.IShape
{
    public interface IName
    {
        List<string> EntityNames { get; set; }
        List<string> WeakEntityNames { get; set; }
        List<string> RelationshipNames { get; set; }
        List<string> AttributeNames { get; set; }
    }

    /// <summary>
    /// Diagram model bound to a file, holding name lists and painting itself on a Graphics.
    /// </summary>
    public interface IEntityRelationship : IData
    {
        /// <summary>
        /// Read-only id counter exposed by the model.
        /// </summary>
        int currentID { get; }

        string FileName { get; set; }

        List<string> EntityNames { get; set; }
        List<string> RelationshipNames { get; set; }
        List<string> AttributeNames { get; set; }
        List<string> WeakEntityNames { get; set; }

        void ResetModel();

        void Paint(Graphics g);
        void LoadFromFile();

        void SaveToFile();

        void SaveAs(string newFileName);

        void CreateFile();
    }
}
