/*
 * Holds a SQL column type name with an optional length. The constructor splits text such as
 * "varchar(50)" into Text and Number, and FullText rebuilds it. Number is -1 when there is no
 * length. The two static arrays list type names; every entry of asContainNumber also appears in
 * asString.
 */
using System;

namespace lanreVo.CShape
{
    public class DataType
    {
        public static readonly string[] asString = new string[]
        {
            "bigint", "binary", "bit", "char",
            "cursor", "date", "datetime", "decimal",
            "float", "image", "int", "money",
            "nchar", "ntext", "numeric", "nvarchar","nvarchar(max)",
            "real", "smalldatetime", "smallint", "smallmoney",
            "sql_variant", "table", "text", "time", "timestamp",
            "tinyint", "uniqueidentifier", "varbinary","varbinary(max)",
            "varchar","varchar(max)",
            "xml"
        };
        public static readonly string[] asContainNumber = new string[]
        {
            "binary", "char", "nchar", "ntext",
            "nvarchar", "text","varbinary", "varchar"
        };
        private string _text;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }
        int _number = -1;

        public string FullText
        {
            get 
            {
                // The sentinel -1 means no length: Text "char" with Number 10 gives "char(10)",
                // while Number -1 gives just "char".
                if (_number == -1)
                    return _text;
                else
                    return _text + "(" + _number.ToString() + ")";
            }
        }

        public DataType(string text)
        {
            int l = text.Length;
            int i;

            // Reads the second-to-last character, so text needs at least two characters. For
            // "varchar(50)" that character is the digit '0', i is 7, Text becomes "varchar", and
            // Number is parsed from the 2 characters "50". For "nvarchar(max)" that character is
            // 'a', so the whole string is kept as Text.
            char c = text[l - 2];
            if (c > 0x2f && c < 0x3a)
            {
                i = text.IndexOf('(');
                _text = text.Substring(0, i);
                _number = int.Parse(text.Substring(i + 1, l - i - 2));
            }
            else
            {
                _text = text;
                _number = -1;
            }
        }
    }
}
