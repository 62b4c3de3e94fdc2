/*
 * Extends the diagram data with lists of specs and unions.
 */
using lanreVo.EER;
using lanreVo.IShape;
using System.Collections.Generic;

namespace lanreVo.EER
{
    public interface IDataEER : IData
    {
        List<eerSpec> Specs { get; set; }

        List<eerUnion> Unions { get; set; }
    }
}
