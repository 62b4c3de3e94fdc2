/*
 * Contracts for the diagram model. These include the entity, weak entity and relationship lists,
 * the attribute-holding shapes, and the name lists. A model that paints itself and loads and saves
 * a file is built on the same data.
 */
using lanreVo.Shape;
using System.Collections.Generic;
using System.Drawing;

namespace lanreVo.IShape
{
    public interface IData
    {
        List<erEntity> Entities { get; set; }

        List<erWeakEntity> WeakEntities { get; set; }

        List<erRelationShip> Relationships { get; set; }

        /// <summary>
        /// Returns an IData view of the model.
        /// </summary>
        IData GetData();
    }

    public interface IHasSingleAttribute
    {
        List<erSingleAttribute> SingleAttributes { get; set; }

        List<erSingleAttribute> Keys { get; set; }

        /// <summary>
        /// Shapes that follow this one when it is dragged. The form moves them by the same delta.
        /// </summary>
        List<SizableShape> SameMoves { get; set; }
    }

    /// <summary>
    /// Combines composite and single attributes with a list of parent entities.
    /// </summary>
    public interface IHasParent : IHasCompositeAttribute, IHasSingleAttribute
    {
        List<erEntity> Parents { get; set; }
    }

    public interface IHasCard{
        List<erCard> Cards { get; set; }
    }

    public interface IHasCompositeAttribute : IHasSingleAttribute
    {
        List<erCompositeAttribute> CompositeAttributes { get; set; }
    }

    public interface IName
    {
        List<string> EntityNames { get; set; }
        List<string> WeakEntityNames { get; set; }
        List<string> RelationshipNames { get; set; }
        List<string> AttributeNames { get; set; }
    }

    public interface IEntityRelationship : IData
    {
        /// <summary>
        /// Read-only, so implementers decide how the value advances.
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

        /// <summary>
        /// Takes the new file name directly, unlike SaveToFile, which uses FileName.
        /// </summary>
        void SaveAs(string newFileName);

        void CreateFile();
    }
}
