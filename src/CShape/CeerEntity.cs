/*
 * Entity renderer subclass whose entity update override only calls the CerEntity version.
 */
using System.Xml;
using lanreVo.Shape;

namespace lanreVo.CShape
{
    public class CeerEntity:CerEntity 
    {
        public override void SetUpdateEntity(ref XmlNode node, erEntity entity)
        {
            base.SetUpdateEntity(ref node, entity);
        }
    }
}
