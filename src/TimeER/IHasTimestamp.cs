/*
 * Something that carries a timestamp, stored as a string.
 */
using System;
using System.ComponentModel.Composition;

namespace lanreVo.TimeER
{
    public interface IHasTimestamp
    {
        String Timestamp { get; set; }
    }
}
