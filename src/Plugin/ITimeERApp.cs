/*
 * A host that plug-ins register with, and it returns whether registration succeeded.
 */
using System.ComponentModel.Composition;

namespace lanreVo.Plugin
{
    public interface ITimeERApp
    {
        bool Register(ITimeERAddin ipi);
    }
}
