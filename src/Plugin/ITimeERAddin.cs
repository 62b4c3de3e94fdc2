/*
 * A plug-in with a name and a host reference, which shows itself using diagram data.
 */
using System;
using System.ComponentModel.Composition;

namespace lanreVo.Plugin
{
    public interface ITimeERAddin
    {
        String Name { get; set; }
        ITimeERApp Host { get; set; }
        void Show(lanreVo.IShape.IData data);
    }
}
