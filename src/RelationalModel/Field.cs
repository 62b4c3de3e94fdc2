/*
 * A column of a relation: a name, a type string, and a NotNull flag that starts as true. ToString
 * writes name#type#flag with 1 for not null, for example Id#int#1.
 */
using System;

namespace lanreVo.RelationalModel
{
    public  class Field
    {
        public Field ()
        {
        }
        private string _name, _type;
        private bool _notNull = true;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public bool NotNull
        {
            get { return _notNull; }
            set { _notNull = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public override string ToString()
        {
            return _name + "#" + _type + "#" + (_notNull ? "1" : "0");
        }
    }
}
